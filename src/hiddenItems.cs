/*
 * Shows an item's button and image until the item has been taken, and records it as taken. Update
 * recomputes visibility every frame from progAll._instance. The item hides once its uv_hidden flag
 * for nb is 2, or when additionalCondition is between 1 and 7 and uv_story differs from it. took
 * sets that same flag to 2 when its guards pass, so the item disappears on the following Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class hiddenItems : MonoBehaviour
{
    /// <summary>
    /// Selects which of the 24 uv_hidden flags this item reads and writes; values outside 1–24
    /// match none.
    /// </summary>
    public int nb;
    public GameObject bt;
    public GameObject img;
    /// <summary>
    /// 0, or any value outside 1–7, adds no condition; a value of 1–7 shows the item only while
    /// uv_story equals it.
    /// </summary>
    public int additionalCondition;
    bool aab;
    void Start()
    {
        // Only the button's Image component is switched off; Update goes on to control whether bt
        // itself is active.
        bt.GetComponent<Image>().enabled = false;
    }
    /// <summary>
    /// Runs every frame, so a flag changed anywhere in progAll shows up on the next frame.
    /// </summary>
    void Update()
    {
        // Visible by default; each check below can only hide the item.
        aab = true;
        // The flag for nb at 2 means taken; any other value leaves the item visible.
        if (nb == 1 && progAll._instance.uv_hidden_1 == 2)
        {
            aab = false;
        }
        if (nb == 2 && progAll._instance.uv_hidden_2 == 2)
        {
            aab = false;
        }
        if (nb == 3 && progAll._instance.uv_hidden_3 == 2)
        {
            aab = false;
        }
        if (nb == 4 && progAll._instance.uv_hidden_4 == 2)
        {
            aab = false;
        }
        if (nb == 5 && progAll._instance.uv_hidden_5 == 2)
        {
            aab = false;
        }
        if (nb == 6 && progAll._instance.uv_hidden_6 == 2)
        {
            aab = false;
        }
        if (nb == 7 && progAll._instance.uv_hidden_7 == 2)
        {
            aab = false;
        }
        if (nb == 8 && progAll._instance.uv_hidden_8 == 2)
        {
            aab = false;
        }
        if (nb == 9 && progAll._instance.uv_hidden_9 == 2)
        {
            aab = false;
        }
        if (nb == 10 && progAll._instance.uv_hidden_10 == 2)
        {
            aab = false;
        }
        if (nb == 11 && progAll._instance.uv_hidden_11 == 2)
        {
            aab = false;
        }
        if (nb == 12 && progAll._instance.uv_hidden_12 == 2)
        {
            aab = false;
        }
        if (nb == 13 && progAll._instance.uv_hidden_13 == 2)
        {
            aab = false;
        }
        if (nb == 14 && progAll._instance.uv_hidden_14 == 2)
        {
            aab = false;
        }
        if (nb == 15 && progAll._instance.uv_hidden_15 == 2)
        {
            aab = false;
        }
        if (nb == 16 && progAll._instance.uv_hidden_16 == 2)
        {
            aab = false;
        }
        if (nb == 17 && progAll._instance.uv_hidden_17 == 2)
        {
            aab = false;
        }
        if (nb == 18 && progAll._instance.uv_hidden_18 == 2)
        {
            aab = false;
        }
        if (nb == 19 && progAll._instance.uv_hidden_19 == 2)
        {
            aab = false;
        }
        if (nb == 20 && progAll._instance.uv_hidden_20 == 2)
        {
            aab = false;
        }
        if (nb == 21 && progAll._instance.uv_hidden_21 == 2)
        {
            aab = false;
        }
        if (nb == 22 && progAll._instance.uv_hidden_22 == 2)
        {
            aab = false;
        }
        if (nb == 23 && progAll._instance.uv_hidden_23 == 2)
        {
            aab = false;
        }
        if (nb == 24 && progAll._instance.uv_hidden_24 == 2)
        {
            aab = false;
        }
        // The story check applies even to untaken items, so an item tied to story 3 stays hidden
        // under any other uv_story value.
        if (additionalCondition >= 1 && additionalCondition <= 7)
        {
            if (progAll._instance.uv_story != additionalCondition)
            {
                aab = false;
            }
        }
        // SetActive is called only when the state changes, not every frame.
        if (bt.activeSelf != aab)
        {
            bt.SetActive(aab);
        }
        if (img.activeSelf != aab)
        {
            img.SetActive(aab);
        }
    }
    public void took()
    {
        // All three progAll conditions must hold: cursorTimer at most 0, act 1 and hub 9;
        // otherwise the call does nothing.
        if (progAll._instance.cursorTimer <= 0)
        {
            if (progAll._instance.act == 1)
            {
                if (progAll._instance.hub == 9)
                {
                    progAll._instance.sfxGo(146, 1, false, 0);
                    progAll._instance.transitionGo(3);
                    // The sound, transition 3 and hiddenItemTimer of 4.1 are applied before the
                    // flag is written, so an nb outside 1–24 still triggers them but records
                    // nothing.
                    progAll._instance.hiddenItemTimer = 4.1f;
                    // Writing 2 is the value Update treats as taken; calling again for the same nb
                    // leaves the flag at 2.
                    if (nb == 1)
                    {
                        progAll._instance.uv_hidden_1 = 2;
                    }
                    if (nb == 2)
                    {
                        progAll._instance.uv_hidden_2 = 2;
                    }
                    if (nb == 3)
                    {
                        progAll._instance.uv_hidden_3 = 2;
                    }
                    if (nb == 4)
                    {
                        progAll._instance.uv_hidden_4 = 2;
                    }
                    if (nb == 5)
                    {
                        progAll._instance.uv_hidden_5 = 2;
                    }
                    if (nb == 6)
                    {
                        progAll._instance.uv_hidden_6 = 2;
                    }
                    if (nb == 7)
                    {
                        progAll._instance.uv_hidden_7 = 2;
                    }
                    if (nb == 8)
                    {
                        progAll._instance.uv_hidden_8 = 2;
                    }
                    if (nb == 9)
                    {
                        progAll._instance.uv_hidden_9 = 2;
                    }
                    if (nb == 10)
                    {
                        progAll._instance.uv_hidden_10 = 2;
                    }
                    if (nb == 11)
                    {
                        progAll._instance.uv_hidden_11 = 2;
                    }
                    if (nb == 12)
                    {
                        progAll._instance.uv_hidden_12 = 2;
                    }
                    if (nb == 13)
                    {
                        progAll._instance.uv_hidden_13 = 2;
                    }
                    if (nb == 14)
                    {
                        progAll._instance.uv_hidden_14 = 2;
                    }
                    if (nb == 15)
                    {
                        progAll._instance.uv_hidden_15 = 2;
                    }
                    if (nb == 16)
                    {
                        progAll._instance.uv_hidden_16 = 2;
                    }
                    if (nb == 17)
                    {
                        progAll._instance.uv_hidden_17 = 2;
                    }
                    if (nb == 18)
                    {
                        progAll._instance.uv_hidden_18 = 2;
                    }
                    if (nb == 19)
                    {
                        progAll._instance.uv_hidden_19 = 2;
                    }
                    if (nb == 20)
                    {
                        progAll._instance.uv_hidden_20 = 2;
                    }
                    if (nb == 21)
                    {
                        progAll._instance.uv_hidden_21 = 2;
                    }
                    if (nb == 22)
                    {
                        progAll._instance.uv_hidden_22 = 2;
                    }
                    if (nb == 23)
                    {
                        progAll._instance.uv_hidden_23 = 2;
                    }
                    if (nb == 24)
                    {
                        progAll._instance.uv_hidden_24 = 2;
                    }
                }
            }
        }
    }
}
