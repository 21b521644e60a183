/*
 * Runs the held-item cursor: it shows the sprite for progAll.obOn, animates the 16 drop targets by
 * whether something is held and how near the cursor is, and, with an item held while the mouse
 * button is up, tests a drop against one target chosen by item and level. A hit changes progAll's
 * story and item fields, plays sounds and transitions and marks the target used in dropOn; hit or
 * miss, the held item is then cleared. Targets move through sequences part_1 to part_4 via gafGo.
 */
using UnityEngine;

public class cursorProg : MonoBehaviour
{
    public GameObject[] items;
    public GameObject[] dropTargets;
    public GameObject[] boxx;
    /// <summary>
    /// Local copy of progAll.obOn; starting at -1 forces a refresh on the first frame unless
    /// progAll's value is also -1.
    /// </summary>
    private int obOn = -1;
    private int aa, newState, dropDone;
    private bool aab;
    private float aaf, bbf, targetDist;

    int ii;
    int dropTargetCheck;
    int dropLvl;
    float realX, realY;
    private int distCan;
    private int onlyOneDrop;
    void Start()
    {
        // Targets 0 to 15 start at part_1, so dropTargets needs at least 16 objects, each with a
        // GAFBakedMovieClip.
        ii = 0;
        while (ii <= 15)
        {
            gafGo(ii, "part_1");
            ii++;
        }
    }

    /// <summary>
    /// Hides a fixed list of 20 sprites; an index not listed here would stay visible once shown.
    /// items needs at least 89 entries.
    /// </summary>
    private void clearAll()
    {
        items[0].SetActive(false);

        items[2].SetActive(false);
        items[3].SetActive(false);

        items[6].SetActive(false);

        items[13].SetActive(false);
        items[14].SetActive(false);
        items[15].SetActive(false);
        items[17].SetActive(false);

        items[19].SetActive(false);

        items[25].SetActive(false);

        items[31].SetActive(false);

        items[46].SetActive(false);
        items[47].SetActive(false);

        items[60].SetActive(false);

        items[70].SetActive(false);

        items[72].SetActive(false);
        items[76].SetActive(false);
        items[78].SetActive(false);
        items[80].SetActive(false);
        items[88].SetActive(false);
    }

    void Update()
    {
        if (obOn != progAll._instance.obOn)
        {
            obOn = progAll._instance.obOn;
            clearAll();
            // Index 0 is shown as well, so with nothing held items[0] is the visible cursor.
            if (obOn >= 0)
            {
                items[obOn].SetActive(true);
            }

            // Item 15 has two looks: boxx[0] while uv_item_22 is 1, otherwise boxx[1]; dropping
            // item 15 sets uv_item_22 to 2.
            if (obOn == 15)
            {
                if (progAll._instance.uv_item_22 == 1)
                {
                    boxx[0].SetActive(true);
                    boxx[1].SetActive(false);
                }
                else
                {
                    boxx[0].SetActive(false);
                    boxx[1].SetActive(true);
                }
            }
        }


        onlyOneDrop = -1;
        ii = 0;
        while (ii <= 15)
        {

            // Reads the target's current state from its sequence name, e.g. part_3 gives 3; a name
            // not of the form part_ plus a number makes int.Parse throw.
            aa = int.Parse(dropTargets[ii].GetComponent<GAF.Core.GAFBakedMovieClip>().currentSequence.name.Replace("part_", string.Empty));
            newState = 0;
            aab = false;

            // Targets sit at state 1 while cursorTimer is above 0, outside hub 9, or when their
            // dropOn is not 2; newState 0 means leave the animation as it is.
            if ((progAll._instance.cursorTimer <= 0) && (progAll._instance.hub == 9))
            {
                if (progAll._instance.dropOn[ii] == 2)
                {

                    // With nothing held, states 1 and 4 go to 2, and 2 turns into a looping 3 only
                    // once part_2 reaches its last frame; a target already at 3 keeps looping.
                    if (obOn == 0)
                    {
                        if ((aa == 1) || (aa == 4))
                        {
                            newState = 2;
                            aab = false;
                        }
                        if (aa == 2)
                        {
                            if ((dropTargets[ii].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == dropTargets[ii].GetComponent<GAF.Core.GAFBakedMovieClip>().currentSequence.endFrame))
                            {
                                newState = 3;
                                aab = true;
                            }
                        }
                    }
                    else
                    {
                        // With an item held, targets within 160 units of the cursor in local
                        // coordinates show state 4 and the rest state 2.
                        aaf = (transform.localPosition.x - dropTargets[ii].transform.localPosition.x);
                        bbf = (transform.localPosition.y - dropTargets[ii].transform.localPosition.y);
                        targetDist = Mathf.Sqrt(Mathf.Pow(aaf, 2) + Mathf.Pow(bbf, 2));

                        if (targetDist <= 160)
                        {
                            newState = 4;
                            aab = false;

                            // Keeps the last target in range; -1 stands for none.
                            onlyOneDrop = ii;
                        }
                        else
                        {
                            newState = 2;
                            aab = false;
                        }
                    }
                }
                else
                {

                    newState = 1;
                    aab = false;
                }
            }
            else
            {

                newState = 1;
                aab = false;
            }

            // Setting the sequence only on a change keeps it from restarting every frame; state 3
            // loops and the others play once.
            if ((newState != 0) && (aa != newState))
            {
                gafGo(ii, "part_" + newState, true, aab);
            }

            ii++;
        }

        // When a target is in range only that one stays active, otherwise all 16 show; onlyOneDrop
        // keeps the last match, so the highest-numbered target in range wins.
        ii = 0;
        while (ii <= 15)
        {

            if (onlyOneDrop == -1)
            {
                aab = true;
            }
            else if (ii == onlyOneDrop)
            {
                aab = true;
            }
            else
            {
                aab = false;
            }

            if (dropTargets[ii].activeSelf != aab)
            {
                dropTargets[ii].SetActive(aab);
            }

            ii++;
        }

        // Runs on any frame the button is up while obOn is not 0, so the drop is resolved on
        // release.
        if ((obOn != 0) && !Input.GetMouseButton(0))
        {

            dropTargetCheck = -1;
            dropLvl = 0;
            // Each held item maps to one target and the level it must be dropped in; an item with
            // no entry, such as 46, 47 or 70, leaves -1 and always fails.
            distCan = 160;

            if (obOn == 2)
            {
                // A hit raises uv_item_2 to 3, so this drop can succeed only once.
                if (progAll._instance.uv_item_2 <= 2)
                {
                    dropLvl = 1;
                    dropTargetCheck = 0;
                }
            }

            if (obOn == 3)
            {
                dropLvl = 22;
                dropTargetCheck = 8;
            }

            if (obOn == 6)
            {
                dropLvl = 7;
                dropTargetCheck = 1;
            }

            // Items 13 and 14 share target 2 in level 12: dropping 14 sets uv_item_14 to 3, which
            // lets 13 be dropped there, and that drop moves it to 4.
            if (obOn == 13)
            {
                dropLvl = 12;
                if (progAll._instance.uv_item_14 == 3)
                {
                    dropTargetCheck = 2;
                }
            }
            if (obOn == 14)
            {
                dropLvl = 12;
                dropTargetCheck = 2;
            }
            // Item 15 is only accepted while uv_item_20 is 5, and its drop moves it to 6.
            if (obOn == 15)
            {
                dropLvl = 14;
                if (progAll._instance.uv_item_20 == 5)
                {
                    dropTargetCheck = 5;
                }
            }
            if (obOn == 17)
            {
                dropLvl = 12;
                dropTargetCheck = 3;
            }
            if (obOn == 19)
            {
                dropLvl = 14;
                dropTargetCheck = 4;
            }
            if (obOn == 25)
            {
                dropLvl = 17;
                dropTargetCheck = 6;
            }
            // Item 31 has one drop in level 21 and one in 29, each gated by a field its own hit
            // changes (uv_item_34 from 2 to 3, uv_item_66 from 1 to 2), so each fires once.
            if (obOn == 31)
            {
                if (progAll._instance.lvl == 21)
                {
                    dropLvl = 21;
                    if (progAll._instance.uv_item_34 == 2)
                    {
                        dropTargetCheck = 7;
                    }
                }

                if (progAll._instance.lvl == 29)
                {
                    dropLvl = 29;
                    if (progAll._instance.uv_item_66 == 1)
                    {
                        dropTargetCheck = 10;
                    }
                }
            }

            if (obOn == 60)
            {
                dropLvl = 27;
                dropTargetCheck = 9;
            }
            if (obOn == 72)
            {
                dropLvl = 33;
                dropTargetCheck = 13;
            }

            if (obOn == 76)
            {
                dropLvl = 31;
                dropTargetCheck = 12;
            }
            if (obOn == 78)
            {
                dropLvl = 30;
                dropTargetCheck = 11;
            }
            if (obOn == 80)
            {
                dropLvl = 36;
                dropTargetCheck = 14;
            }
            if (obOn == 88)
            {
                dropLvl = 42;
                dropTargetCheck = 15;
            }

            // dropDone stays 1 unless a drop succeeds; a failed drop plays sfx 7 unless povOn is set.
            dropDone = 1;
            if ((dropTargetCheck != -1) && progAll._instance.lvl == dropLvl)
            {

                // The hit test is in screen pixels: the target's position projected by Camera.main
                // against Input.mousePosition, unlike the local distance used for the highlight.
                realX = Camera.main.WorldToScreenPoint(dropTargets[dropTargetCheck].transform.position).x;
                realY = Camera.main.WorldToScreenPoint(dropTargets[dropTargetCheck].transform.position).y;

                aaf = Mathf.Sqrt(Mathf.Pow(Input.mousePosition.x - realX, 2) + Mathf.Pow(Input.mousePosition.y - realY, 2));

                if (aaf <= distCan)
                {

                    // aa now flags the common ending: left at 2, sound 8 plays and
                    // checkCustomState runs after the item's branch; branches setting 1 skip both.
                    aa = 2;
                    // dropOn 1 takes the target out of play, so from the next frame the state loop
                    // sends it to part_1.
                    progAll._instance.dropOn[dropTargetCheck] = 1;

                    if (obOn == 2)
                    {
                        dropDone = 2;

                        progAll._instance.uv_storyStade = 5;

                        progAll._instance.uv_item_2 = 3;
                        progAll._instance.transitionGo(3);

                        progAll._instance.sfxGo(11, 1, false, 0);


                    }

                    if (obOn == 3)
                    {
                        dropDone = 2;

                        progAll._instance.removeItem(obOn);
                        progAll._instance.dialGo(94);
                        progAll._instance.transitionGo(3);

                        progAll._instance.sfxGo(11, 1, false, 0);
                    }

                    if (obOn == 6)
                    {
                        dropDone = 2;

                        progAll._instance.uv_storyStade = 11;

                        progAll._instance.uv_item_12 = 2;
                        progAll._instance.gafGo(15, "part_3");
                    }
                    if (obOn == 13)
                    {
                        dropDone = 2;

                        progAll._instance.sfxGo(49, 1, false, 0);

                        progAll._instance.removeItem(obOn);
                        progAll._instance.uv_item_14 = 4;
                        progAll._instance.transitionGo(3);

                        progAll._instance.dialGo(40);

                    }
                    if (obOn == 14)
                    {
                        dropDone = 2;

                        progAll._instance.sfxGo(48, 1, false, 0);

                        progAll._instance.removeItem(obOn);
                        progAll._instance.uv_item_14 = 3;

                        progAll._instance.dialGo(41);

                    }

                    if (obOn == 15)
                    {
                        dropDone = 2;
                        progAll._instance.sfxGo(56, 1, false, 0);
                        progAll._instance.uv_item_20 = 6;
                        progAll._instance.uv_item_22 = 2;

                        progAll._instance.refreshAllItemTimer = 0.1f;

                        progAll._instance.obOn = 0;
                        progAll._instance.dialGo(50);
                        progAll._instance.uv_storyStade = 6;
                        progAll._instance.transitionGo(3);
                    }

                    if (obOn == 17)
                    {

                        dropDone = 2;
                        progAll._instance.sfxGo(29, 1, false, 0);
                        progAll._instance.removeItem(obOn);
                        progAll._instance.placeInSlot(15);

                        progAll._instance.uv_item_15 = 2;

                        progAll._instance.transitionGo(3);
                    }

                    if (obOn == 19)
                    {

                        dropDone = 2;
                        progAll._instance.removeItem(obOn);
                        progAll._instance.uv_item_20 = 4;

                    }

                    if (obOn == 25)
                    {
                        dropDone = 2;
                        progAll._instance.removeItem(obOn);
                        progAll._instance.uv_item_24 = 2;
                        progAll._instance.transitionGo(3);
                        progAll._instance.dialGo(62);

                    }

                    if (obOn == 31)
                    {
                        dropDone = 2;

                        if (progAll._instance.lvl == 21)
                        {
                            progAll._instance.sfxGo(75, 1, false, 0);

                            progAll._instance.gafGo(29, "part_5");
                            progAll._instance.uv_item_34 = 3;
                            progAll._instance.transitionGo(3);
                            progAll._instance.dialGo(116);
                        }

                        if (progAll._instance.lvl == 29)
                        {
                            progAll._instance.sfxGo(75, 1, false, 0);
                            aa = 1;

                            progAll._instance.gafGo(53, "part_2");
                            progAll._instance.uv_item_66 = 2;
                            progAll._instance.transitionGo(3);
                            progAll._instance.anims[51].SetActive(false);
                            progAll._instance.anims[52].SetActive(false);
                        }
                    }

                    // Items 60 and 88 also set cursorTimer, which holds every target at state 1
                    // while it stays above 0.
                    if (obOn == 60)
                    {
                        aa = 1;
                        dropDone = 2;
                        progAll._instance.uv_item_60 = 1;
                        progAll._instance.cursorTimer = 3;
                        progAll._instance.removeItem(obOn);
                        progAll._instance.gafGo(42, "part_4");
                        progAll._instance.gafGo(43, "part_4");
                    }

                    if (obOn == 72)
                    {

                        dropDone = 2;
                        progAll._instance.sfxGo(100, 1, false, 0);
                        progAll._instance.transitionGo(3);
                        progAll._instance.uv_item_83 = 2;


                    }

                    if (obOn == 76)
                    {
                        aa = 1;

                        dropDone = 2;
                        progAll._instance.sfxGo(97, 1, false, 0);
                        progAll._instance.transitionGo(3);

                        progAll._instance.uv_item_79 = 2;
                        progAll._instance.checkItemState();

                        progAll._instance.removeItem(obOn);
                    }

                    if (obOn == 78)
                    {
                        aa = 1;
                        dropDone = 2;
                        progAll._instance.transitionGo(3);
                        progAll._instance.uv_item_74 = 2;
                        progAll._instance.gafGo(54, "part_3");
                        progAll._instance.boxx[46].SetActive(true);
                        progAll._instance.uv_item_73 = 4;

                        progAll._instance.sfxGo(92, 1, false, 0);
                    }

                    if (obOn == 80)
                    {

                        dropDone = 2;
                        progAll._instance.removeItem(obOn);
                        progAll._instance.transitionGo(3);

                        progAll._instance.uv_item_80 = 3;

                    }
                    if (obOn == 88)
                    {
                        aa = 1;

                        dropDone = 2;
                        progAll._instance.removeItem(obOn);
                        progAll._instance.sfxGo(8, 1, false, 0);
                        progAll._instance.transitionGo(3);
                        progAll._instance.cursorTimer = 12;

                        progAll._instance.gafGo(79, "part_2", true, true);
                        progAll._instance.uv_item_89 = 2;
                    }

                    if (aa == 2)
                    {
                        progAll._instance.sfxGo(8, 1, false, 0);
                        progAll._instance.checkCustomState();
                    }
                }
            }

            if ((dropDone == 1) && !progAll._instance.povOn)
            {
                progAll._instance.sfxGo(7, 1, false, 0);
            }

            // The local obOn still holds the old index, so next frame's mismatch check clears the
            // sprites again and shows items[0].
            progAll._instance.obOn = 0;
            clearAll();
        }


    }

    /// <summary>
    /// Sets a target's sequence and wrap mode, Loop when loop is true and Once otherwise; baked
    /// picks GAFBakedMovieClip over GAFMovieClip, and each call in this class leaves it true.
    /// </summary>
    private void gafGo(int nb, string seq, bool playAuto = true, bool loop = false, bool baked = true)
    {
        if (baked)
        {
            dropTargets[nb].GetComponent<GAF.Core.GAFBakedMovieClip>().setSequence(seq, playAuto);
            if (!loop)
            {
                dropTargets[nb].GetComponent<GAF.Core.GAFBakedMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Once);
            }
            else
            {
                dropTargets[nb].GetComponent<GAF.Core.GAFBakedMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Loop);
            }
        }
        else
        {
            dropTargets[nb].GetComponent<GAF.Core.GAFMovieClip>().setSequence(seq, playAuto);
            if (!loop)
            {
                dropTargets[nb].GetComponent<GAF.Core.GAFMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Once);
            }
            else
            {
                dropTargets[nb].GetComponent<GAF.Core.GAFMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Loop);
            }
        }
    }
}
