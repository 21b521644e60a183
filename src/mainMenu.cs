using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Adds the userVars scene alongside the menu at start.
/// </summary>
public class mainMenu : MonoBehaviour{
	// Use this for initialization
	private void Start(){
		//must load into memory first
		SceneManager.LoadScene("userVars",LoadSceneMode.Additive);
	}

	// Update is called once per frame
	void Update () {

	}
}
