/*
 * Hides its own GameObject when a transition ends, chosen by type: 1 after 0.7 s, 2 after img's
 * sprite fades out, 3 after 4.1 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class transitions : MonoBehaviour
{
    public int type;

    // Start is called before the first frame update

    private float timer;

    public GameObject img;

    private int resett = 2;

    void Start()
    {
        
    }

    private byte alpha;

    // Update is called once per frame
    void Update()
    {
        // resett goes back to 2 before each deactivation, so the first Update after re-enabling
        // restarts timer and alpha.
        if (resett == 2)
        {
            resett = 1;

            alpha = 255;

            timer = 0;
        }
        
        timer += 1 * Time.deltaTime;

        if (type ==1)
        {
            if (timer >= 0.7f)
            {
                resett = 2;

                gameObject.SetActive(false);
            }
        }

        if (type ==2)
        {
            // Byte alpha drops 5 per frame; 255 reaches exactly 0 after 51 frames.
            alpha -= 5;

            img.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,alpha);

            if (alpha<=0)
            {
                resett = 2;

                gameObject.SetActive(false);
            }
        }

        if (type==3)
        {
            if (timer >=4.1f)
            {
                resett = 2;

                gameObject.SetActive(false);
            }
        }


    }
}
