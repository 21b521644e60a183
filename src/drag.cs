/*
 * Drives a mouse-dragged horizontal carousel that coasts, snaps to slots of slotSizeX and shows
 * the current slot's chapter details. Each Update turns the left-button state into a per-frame
 * speed and lets that speed decay after release. Once movement has settled, it eases posiX to the
 * nearest slot within minX–maxX. The rounded slot decides which boxx overlay fades clear. Whenever
 * the slot changes, the txxBoxx texts are rebuilt from progAll._instance's unlock flags, times and
 * accuracies. progAll requests a jump to maxX or a forced refresh by setting resetChapterSlot or
 * resetChapterStats to 2, which Update sets back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class drag : MonoBehaviour
{
    public bool dragOnX = true;
    public bool dragOnY = true;
    public float minX = -1000;
    public float maxX = 1000;
    public float minY = -1000;
    public float maxY = 1000;
    public float slotSizeX = 500;
    public float slotSizeY = 500;
    [Range(0.01f, 1f)]
    public float smoothness = 0.2f;
    float timerDrag = 3;
    float slotX = 1;
    float slotY = 1;
    float lockTimerSt = 0.1f;
    public float speedX;
    public float speedY;
    public float lastMouseX;
    public float lastMouseY;
    public GameObject[] boxx;
    public GameObject[] txxBoxx;
    float lockTimer;
    float pressedTimer;
    float sx;
    float sy;
    float posiX;
    float posiY;
    /// <summary>
    /// 2 while the left button is held and 1 after release; the initial 0 is handled like a
    /// release.
    /// </summary>
    float pressed;
    int ii;
    float aa;
    float bb;
    float cc;
    float dd;
    int chapter;
    /// <summary>
    /// 1 until the first slot change is handled; every later change also hides interrBoxx[62].
    /// </summary>
    int dragAppeared = 1;
    /// <summary>
    /// Current overlay alpha for each box on a 0–255 scale; with seven entries, boxx may hold at
    /// most seven objects.
    /// </summary>
    float[] boxxOpacity = new float[] { 125, 125, 125, 125, 125, 125, 125 };
    /// <summary>
    /// Slot last written to the panel; -99 lies outside the slots the default bounds allow, so the
    /// first Update rebuilds the texts.
    /// </summary>
    float slotMemX = -99;

    void Start()
    {
        sx = transform.localPosition.x;
        sy = transform.localPosition.y;
        // Zeroes the shared cursorTimer, which hiddenItems.took needs to be at most 0 before it
        // acts.
        progAll._instance.cursorTimer = 0;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            pressed = 2;
        }
        if (Input.GetMouseButtonUp(0))
        {
            pressed = 1;
        }
        if (pressed == 2)
        {
            pressedTimer += 1 * Time.deltaTime;
            // For the first 0.1 s of a press only lastMouseX is tracked, so speed is never
            // measured against a mouse position left from an earlier press.
            if (pressedTimer > 0.1f)
            {
                speedX = Input.mousePosition.x - lastMouseX;
            }
            lastMouseX = Input.mousePosition.x;
        }
        else
        {
            // Release damping is 0.95 per 1/60 s at any frame rate, so it always stays below 1.
            speedX *= Mathf.Pow(0.95f, 60 * Time.deltaTime);
            pressedTimer = 0;
        }
        // A request from progAll jumps the carousel to its rightmost position, maxX; writing 1
        // back consumes the request so it acts only once.
        if (progAll._instance.resetChapterSlot == 2)
        {
            progAll._instance.resetChapterSlot = 1;
            posiX = maxX;
        }
        // Nearest slot to the current position; with slotSizeX 500, posiX -760 rounds to slot -2,
        // which is chapter 3.
        slotX = Mathf.Round(posiX / slotSizeX);
        // Any speed above 5 units per frame or a held button restarts the lock, so snapping only
        // begins 0.1 s after the carousel has nearly stopped.
        if (Mathf.Abs(speedX) > 5 || Mathf.Abs(speedY) > 5 || pressed == 2)
        {
            lockTimer = lockTimerSt;
        }
        if (lockTimer > 0)
        {
            lockTimer -= 1 * Time.deltaTime;
        }
        else
        {
            speedX = 0;
            // Snap eases smoothness (20% by default) of the remaining gap per frame. For example,
            // posiX -430 with slot size 500 rounds to slot -1 and moves to -444.
            posiX += (((slotX * slotSizeX) - posiX) * smoothness);
        }
        // Speed is added after the snap step, so while locked the carousel coasts freely, and once
        // unlocked speedX is already 0.
        posiX += speedX;
        if (posiX < minX)
        {
            posiX = minX;
            speedX = 0;
        }
        if (posiX > maxX)
        {
            posiX = maxX;
            speedX = 0;
        }
        // Nothing here changes posiY except these clamps, so it stays at 0 unless minY or maxY
        // exclude 0.
        if (posiY < minY)
        {
            posiY = minY;
            speedY = 0;
        }
        if (posiY > maxY)
        {
            posiY = maxY;
            speedY = 0;
        }
        transform.localPosition = new Vector2(posiX, posiY);
        // Box ii belongs to slot -ii. Its black overlay eases 20% per frame toward alpha 0 when
        // that slot is current and toward 185 otherwise; for example, 125 becomes 137.
        for (ii = 0; ii < boxx.Length; ii++)
        {
            aa = 185;
            if (slotX * -1 == ii)
            {
                aa = 0;
            }
            boxxOpacity[ii] += ((aa - boxxOpacity[ii]) * 0.2f);
            boxx[ii].GetComponent<SpriteRenderer>().color = new Color32(0, 0, 0, (byte)boxxOpacity[ii]);
        }

        // A stats reset from progAll forces the panel below to be rebuilt on this frame even if
        // the slot hasn't changed.
        if (progAll._instance.resetChapterStats == 2)
        {
            progAll._instance.resetChapterStats = 1;
            slotMemX = -99;
        }
        if (slotMemX != slotX)
        {
            slotMemX = slotX;
            // The first change, normally on the first frame, only records that the panel has been
            // shown; later changes hide interrBoxx[62].
            if (dragAppeared == 1)
            {
                dragAppeared = 2;
            }
            else
            {
                progAll._instance.interrBoxx[62].SetActive(false);
            }
            progAll._instance.sfxGo(138, 1, false, 0);
            // Slot 0 is chapter 1, and each slot further into negative posiX adds one.
            chapter = (int)(((slotX * -1) + 1));
            txxBoxx[0].transform.localPosition = new Vector3(0, -50, 0);
            // aa is reused as the lock state: 1 for locked, 2 when the chapter's unlock flag is 2.
            // Chapters outside 1–7 match no flag, so they always show as locked.
            aa = 1;
            if (chapter == 1 && progAll._instance.uv_chapterUnlock_1 == 2)
            {
                aa = 2;
            }
            if (chapter == 2 && progAll._instance.uv_chapterUnlock_2 == 2)
            {
                aa = 2;
            }
            if (chapter == 3 && progAll._instance.uv_chapterUnlock_3 == 2)
            {
                aa = 2;
            }
            if (chapter == 4 && progAll._instance.uv_chapterUnlock_4 == 2)
            {
                aa = 2;
            }
            if (chapter == 5 && progAll._instance.uv_chapterUnlock_5 == 2)
            {
                aa = 2;
            }
            if (chapter == 6 && progAll._instance.uv_chapterUnlock_6 == 2)
            {
                aa = 2;
            }
            if (chapter == 7 && progAll._instance.uv_chapterUnlock_7 == 2)
            {
                aa = 2;
            }
            txxBoxx[1].GetComponent<Text>().text = "" + progAll._instance.tx(2, 2, 1) + " - " + chapter + "";
            txxBoxx[2].GetComponent<Text>().text = "" + progAll._instance.tx(chapter, 2, 5) + "";
            if (aa == 1)
            {
                txxBoxx[3].SetActive(false);
                txxBoxx[4].SetActive(false);
                txxBoxx[5].SetActive(false);
                txxBoxx[6].SetActive(false);
                txxBoxx[7].SetActive(false);
                txxBoxx[8].SetActive(false);
                txxBoxx[9].SetActive(true);
                txxBoxx[9].GetComponent<Text>().text = "" + progAll._instance.tx(8, 2, 1) + "";
                txxBoxx[10].SetActive(true);
                txxBoxx[11].SetActive(false);
            }
            else
            {
                txxBoxx[3].SetActive(true);
                txxBoxx[4].SetActive(true);
                txxBoxx[5].SetActive(true);
                txxBoxx[6].SetActive(true);
                txxBoxx[7].SetActive(true);
                txxBoxx[8].SetActive(true);
                txxBoxx[9].SetActive(false);
                txxBoxx[10].SetActive(false);
                txxBoxx[11].SetActive(true);
                txxBoxx[12].GetComponent<Text>().text = "" + progAll._instance.tx(9, 2, 1) + "";
                txxBoxx[3].GetComponent<Text>().text = "" + progAll._instance.tx(6, 2, 1) + "";
                txxBoxx[4].GetComponent<Text>().text = "" + progAll._instance.tx(7, 2, 1) + "";
                txxBoxx[5].GetComponent<Text>().text = "" + progAll._instance.tx(5, 2, 1) + "";
                // aa and bb are overwritten with this chapter's stored time and accuracy; only
                // chapters 1–7 reach this branch, so both are always set.
                if (chapter == 1)
                {
                    aa = progAll._instance.uv_chapTimer_1;
                }
                if (chapter == 2)
                {
                    aa = progAll._instance.uv_chapTimer_2;
                }
                if (chapter == 3)
                {
                    aa = progAll._instance.uv_chapTimer_3;
                }
                if (chapter == 4)
                {
                    aa = progAll._instance.uv_chapTimer_4;
                }
                if (chapter == 5)
                {
                    aa = progAll._instance.uv_chapTimer_5;
                }
                if (chapter == 6)
                {
                    aa = progAll._instance.uv_chapTimer_6;
                }
                if (chapter == 7)
                {
                    aa = progAll._instance.uv_chapTimer_7;
                }
                if (chapter == 1)
                {
                    bb = progAll._instance.uv_chapAccuracy_1;
                }
                if (chapter == 2)
                {
                    bb = progAll._instance.uv_chapAccuracy_2;
                }
                if (chapter == 3)
                {
                    bb = progAll._instance.uv_chapAccuracy_3;
                }
                if (chapter == 4)
                {
                    bb = progAll._instance.uv_chapAccuracy_4;
                }
                if (chapter == 5)
                {
                    bb = progAll._instance.uv_chapAccuracy_5;
                }
                if (chapter == 6)
                {
                    bb = progAll._instance.uv_chapAccuracy_6;
                }
                if (chapter == 7)
                {
                    bb = progAll._instance.uv_chapAccuracy_7;
                }
                txxBoxx[6].GetComponent<Text>().text = "" + progAll._instance.timerSeqGo(aa, 1) + "";
                // Only odd chapters show an accuracy percentage; even ones show the bracketed text
                // tx(60, 2, 1) instead.
                if (chapter == 1 || chapter == 3 || chapter == 5 || chapter == 7)
                {
                    txxBoxx[7].GetComponent<Text>().text = "" + bb + "%";
                }
                else
                {
                    txxBoxx[7].GetComponent<Text>().text = "[" + progAll._instance.tx(60, 2, 1) + "]";
                }
                txxBoxx[8].GetComponent<Text>().text = progAll._instance.hiddenCompletion(chapter, 2);
            }
        }
        else
        {
            // Frames without a slot change ease the panel back toward y 0 by 20% per 1/30 s; from
            // -50 at 30 fps it rises to -40.
            aa = (0 - txxBoxx[0].transform.localPosition.y) * 0.2f * 30 * Time.deltaTime;
            txxBoxx[0].transform.localPosition += new Vector3(0, aa, 0);
        }
    }
    /// <summary>
    /// Ends any press so Update stops following the mouse, then starts the chapter most recently
    /// shown in the panel.
    /// </summary>
    public void chapterGo()
    {
        pressed = 1;
        progAll._instance.chapterGo(chapter);
    }



    /// <summary>
    /// Moves posiX 105 × nb toward negative values, that is toward higher chapters, with a starting
    /// speed of -7 × nb; the snap then settles on whichever slot is nearest.
    /// </summary>
    public void nextChap(int nb)
    {
        speedX = 7 * nb * -1;
        posiX += (105 * nb * -1);
    }

    public void reset()
    {
        pressed = 1;
        timerDrag = 3;
    }
}
