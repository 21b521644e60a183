using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a whole scene and shows a loading panel while it does.
/// </summary>
public class loadScene : MonoBehaviour
{

	public static loadScene _instance;
	//use this to load new scenes, (from starting point 0) not used
	
	private bool isLoading = false;
	public GameObject loadingPanel;
	private GameObject theLoadScreen;

	// Use this for initialization
	void Start ()
	{

	}

	/// <summary>
	/// The first instance to wake is kept.
	/// </summary>
	void Awake(){
		if (_instance == null)
			_instance = this;
	}


	// Update is called once per frame
	void Update ()
	{
		// Shows the panel from Update rather than inside ls.
		if (isLoading == true)
		{
			loadingPanel.SetActive(true);
			isLoading = false;
		}
	}

	IEnumerator lScene(string scene)
	{
		// Frees unreferenced assets before the next scene is loaded.
		Resources.UnloadUnusedAssets();
		AsyncOperation async = SceneManager.LoadSceneAsync(scene);
		while (!async.isDone) { yield return null; }
	}

	public void ls(string scene)
	{
		isLoading = true;
		StartCoroutine(lScene(scene));
	}
}
