/*
 * Loads the scene named in sceneName when loadScene is called; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneTrigger : MonoBehaviour
{
    public string sceneName;
    
    void Start()
    {

    }

    void Update()
    {

    }

    public void loadScene()
    {
            SceneManager.LoadScene(sceneName);
	}
}
