/*
 * Applies one of several per-frame effects to box, chosen by fx: shrinking, scrolling, timed or
 * conditional visibility, random shot bursts, a random sequence toggle and a cursor press test.
 * Animation, sound, hub switches and button actions go through progAll; an fx with no branch does
 * nothing.
 */
using UnityEngine;

public class customFx : MonoBehaviour
{
    public GameObject box;
    public int fx;
    public int nb;
    public float nbf;
    private int shots;
    private int reach;
    float timer;
    bool aab;
    private int bb;
    private int aa = 1;
    private float dx;
    private float dy;
    void Start()
    {
    }

    void onEnebale()
    {

    }

    void Update()
    {

        if (fx == 1)
        {
            // Shrinks 0.001 per frame, so the rate follows frame rate and nothing stops the scale
            // at zero.
            box.transform.localScale -= new Vector3(0.001f, 0.001f);
        }

        if (fx == 2)
        {
            box.transform.localPosition += new Vector3(0, 60 * Time.deltaTime);
            timer += 1 * Time.deltaTime;
            // Past y 1520 the box jumps back 400 units and progAll switches to hub 3; reset()
            // instead places it at y -455.
            if (box.transform.localPosition.y > 1520)
            {
                box.transform.localPosition -= new Vector3(0, 400f);
                timer = 0;
                progAll._instance.switchHub(3);
            }
        }

        if (fx == 3)
        {
            timer += 1 * Time.deltaTime;
            // Hides box for the first 3 seconds of updates; this effect never resets timer.
            if (timer < 3f)
            {
                box.SetActive(false);
            }
            if (timer >= 3f)
            {
                box.SetActive(true);
            }
        }

        if (fx == 4)
        {
            timer += 1 * Time.deltaTime;
            // Below 1 starts a burst: 3 to 7 shots (the integer Random.Range excludes its maximum)
            // and a 2 to 4 second wait, forced to 5 on 26 of 100 rolls.
            if (timer < 1f)
            {
                shots = Random.Range(3, 8);
                reach = Random.Range(2, 5);
                progAll._instance.gafGo(1, "part_1", true, true);
                timer = 1;
                if (Random.Range(0, 100) <= 25)
                {
                    reach = 5;
                }
            }

            // With reach 3 the first shot fires 3 seconds after setup; each shot pulls timer back
            // 0.05 to 0.25 seconds, so the rest follow quickly, and timer 0 starts the next burst.
            if (timer >= (1 + reach))
            {
                shots--;
                timer -= Random.Range(0.05f, 0.25f);
                progAll._instance.gafGo(1, "part_2");
                progAll._instance.sfxGo(2, 1, false, 0);
                if (shots <= 0)
                {
                    timer = 0;
                }

            }
        }

        if (fx == 5)
        {
            if (timer > 0)
            {
                timer -= 1 * Time.deltaTime;
            }

            else
            {
                timer = Random.Range(3f, 6f);


                if (Random.Range(0, 100) <= 50)
                {
                    aa = 1;
                }
                else
                {
                    aa = 2;
                }

                // bb is the value aa did not take; setting bb then aa leaves clip 67 + nb on
                // part_aa.
                bb = aa + 1;
                if (bb > 2)
                {
                    bb = 1;
                }

                progAll._instance.gafGo(67 + nb, "part_" + bb);
                progAll._instance.gafGo(67 + nb, "part_" + aa);
                progAll._instance.sfxGo(107, 1, false, 0);
            }
        }

        if (fx == 6)
        {
            box.transform.localPosition += new Vector3(0, 10);
            if (box.transform.localPosition.y > 1000)
            {
                // nb is the x of the restart point after the box passes y 1000.
                box.transform.localPosition = new Vector3(nb, 0);
            }
        }

        if (fx == 7)
        {
            aab = true;
            if (progAll._instance.uv_newHideout == 1)
            {
                aab = false;
            }

            if (box.activeSelf != aab)
            {
                box.SetActive(aab);
            }
        }

        if (fx == 8)
        {
            box.transform.localPosition += new Vector3(0, 72 * Time.deltaTime);
        }

        if (fx == 9)
        {
            // fx is cleared at once, so the box moves up 10 units a single time.
            fx = 0;
            box.transform.localPosition += new Vector3(0, 10);
        }

        if (fx == 11)
        {
            if (progAll._instance.pressed == 2)
            {
                dx = (transform.localPosition.x - progAll._instance.cursor.transform.localPosition.x);
                dy = (transform.localPosition.y - progAll._instance.cursor.transform.localPosition.y);
                // A cursor within 45 units consumes the press by setting pressed to 1 and triggers
                // buttonAct(1).
                if (Mathf.Sqrt(Mathf.Pow(dx, 2) + Mathf.Pow(dy, 2)) <= 45f)
                {
                    progAll._instance.pressed = 1;
                    progAll._instance.buttonAct(1);
                }
            }
        }
    }

    public void reset()
    {
        if (fx == 2)
        {
            box.transform.localPosition = new Vector3(0, -455);
        }
    }
}
