/*
 * Loads a scene by name for UI callbacks and sends any left-click release outside the Main scene
 * back to Main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GAF.Core;

public class GAFSceneController : MonoBehaviour
{
    #region UI_Callbacks
    public void RunDemoScene(string _SceneName)
    {
        SceneManager.LoadScene(_SceneName);
    }
    #endregion
    private void Update()
    {
        if (Input.GetMouseButtonUp(0))
        if (SceneManager.GetActiveScene().name != "Main")
        {
            SceneManager.LoadScene("Main");
        }
    }
}
