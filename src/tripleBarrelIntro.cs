/*
 * Plays the intro. The flash sprite becomes opaque at 3 s and Update fades it. At 10 s loading
 * shows and gameplay loads additively.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class tripleBarrelIntro : MonoBehaviour
{

    public GameObject gunshotFlash, loading;

    void Start()
    {
        Invoke("flash", 3f);
        Invoke("loadMainMenu", 10f);

        if (PlayerPrefs.HasKey("replay"))
        {
            PlayerPrefs.DeleteKey("replay"); // in case player has replayed the game
        }
        PlayerPrefs.SetInt("firstPlay", 0);
    }

    void Update()
    {
        // Each frame removes deltaTime*15 of the remaining alpha, about a quarter at 60 fps.
        gunshotFlash.GetComponent<SpriteRenderer>().color = new Color(gunshotFlash.GetComponent<SpriteRenderer>().color.r, gunshotFlash.GetComponent<SpriteRenderer>().color.g, gunshotFlash.GetComponent<SpriteRenderer>().color.b, Mathf.Lerp(gunshotFlash.GetComponent<SpriteRenderer>().color.a, 0, Time.deltaTime * 15));
    }

    void flash()
    {
        gunshotFlash.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }

    void loadMainMenu()
    {
        loading.SetActive(true);

		SceneManager.LoadSceneAsync("gameplay",LoadSceneMode.Additive); 
    }
}
