using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour {

    public GameObject loadingTxt;
    public GameObject loadingBar;

    void Start () {
        StartCoroutine(LoadScene());
    }

    /// <summary>
    /// Waits one frame so the loading screen can draw before loading starts.
    /// </summary>
    IEnumerator LoadScene()
    {
        yield return null;
        AsyncOperation async = SceneManager.LoadSceneAsync ("Holder");
        async.allowSceneActivation = false;
        while (!async.isDone)
        { 	
            loadingBar.transform.localScale = new Vector3(async.progress * 0.9f,0.9f,0);
            // With activation held back, progress stops at 0.9, so the scene is allowed to
            // activate once it gets there, and the loading scene's unload is asked for once.
            if (async.progress >= 0.9f && !async.allowSceneActivation)
            {
                async.allowSceneActivation = true;
                SceneManager.UnloadSceneAsync("Loading");
            }
            yield return null;
        }
    }
}
