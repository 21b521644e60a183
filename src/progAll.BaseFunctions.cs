/*
 * Shared helpers for the progAll MonoBehaviour, which the rest of the game drives. Button ids and
 * completed holds are turned into level and hub switches, dialogs and sounds. Hidden items and
 * achievements are tallied from the uv_ flag fields, and the screen is scaled against a 1280x720
 * design frame. Many progress flags treat 2 as the reached state, and several methods use the
 * shared fields aa, bb, aaf and ii as scratch instead of locals, so dialGo, hited and resetStage
 * overwrite aa for whoever called them. switchLvl is the central transition: it hides the old
 * level object, shows the new one, refreshes item and custom state, refills ammo and resets the
 * POV clip.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;
using System;

public partial class progAll : MonoBehaviour
{    

    /////////////////////////////////////////////////Base Functions/////////////////////////////////////////////////////

    public uint getGafFrame(int animNb)
    {
        // Reads the current frame of the baked clip in slot animNb; seqEnd makes the same frame
        // test to detect a finished sequence.
        return anims[animNb].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber;
    }

    /// <summary>
    /// A hidden item counts as found only when its uv_hidden_ value is exactly 2. A chapter outside
    /// 1..7 yields 0 found of 0 total. With 1 found of 3, format 1 gives "[1/3]", 2 gives "1/3", 3
    /// gives "1" and 4 gives "3". Any other format returns an empty string.
    /// </summary>
    public string hiddenCompletion(int chapter, int format)
    {
        // Chapters own consecutive uv_hidden_ slots: 1 has 1-2, 2 has 3-4, 3 has 5-7, 4 has 8-11,
        // 5 has 12-14, 6 has 15-17 and 7 has 18-19, which is 19 in all, the same total achivsCheck
        // counts for the full-collection achievement.
        int hiddenNb = 0;
        int hiddenTotNb = 0;

        string result = string.Empty;

        if (chapter == 1)
        {
            if (uv_hidden_1 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_2 == 2) { hiddenNb++; }
            hiddenTotNb++;
        }

        if (chapter == 2)
        {
            if (uv_hidden_3 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_4 == 2) { hiddenNb++; }
            hiddenTotNb++;
        }

        if (chapter == 3)
        {
            if (uv_hidden_5 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_6 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_7 == 2) { hiddenNb++; }
            hiddenTotNb++;
        }

        if (chapter == 4)
        {
            if (uv_hidden_8 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_9 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_10 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_11 == 2) { hiddenNb++; }
            hiddenTotNb++;
        }

        if (chapter == 5)
        {
            if (uv_hidden_12 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_13 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_14 == 2) { hiddenNb++; }
            hiddenTotNb++;
        }

        if (chapter == 6)
        {
            if (uv_hidden_15 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_16 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_17 == 2) { hiddenNb++; }
            hiddenTotNb++;
        }

        if (chapter == 7)
        {
            if (uv_hidden_18 == 2) { hiddenNb++; }
            hiddenTotNb++;

            if (uv_hidden_19 == 2) { hiddenNb++; }
            hiddenTotNb++;
        }

        // The format tests are separate but only one can match. achivsCheck compares the strings
        // from formats 3 and 4 to detect a fully collected chapter.
        if (format == 1) { result = "[" + hiddenNb + "/" + hiddenTotNb + "]"; }
        if (format == 2) { result = string.Empty + hiddenNb + "/" + hiddenTotNb + string.Empty; }
        if (format == 3) { result = string.Empty + hiddenNb; }
        if (format == 4) { result = string.Empty + hiddenTotNb; }

        return result;
    }

    /// <summary>
    /// Collapses uv_weapon into two POV sets: 1 stays 1 and every other value gives 2. Callers
    /// build "part_" + (result*10 - 10 + k), so weapon 1 uses part_1, part_3 and part_4, and the
    /// other weapons use part_11, part_13 and part_14.
    /// </summary>
    public int weaponOnPov()
    {
        int result;

        if (uv_weapon == 1) { result = 1; } 
        else { result = 2; }

        return result;
    }

    /// <summary>
    /// Fills resAdjustX, resAdjustY, resScale and resScaleCam from Screen.width and Screen.height
    /// as they are at call time, measured against the 1280x720 design size.
    /// </summary>
    private void responsivnessCheck()
    {
        resDefaultW = 1280f;
        resDefaultH = 720f;

        resW = Screen.width;
        resH = Screen.height;

        // scaledH is the height a 16:9 frame of the current width would need. For 1280x720 it is
        // 720*1280/1280 = 720, which takes the first branch with resScale 1 and no offset; every
        // screen of 16:9 or taller takes that branch.
        float scaledH = (resW * resDefaultH) / resDefaultW;

        float designH;

        // Base case
        if (scaledH <= resH)
        {
            resAdjustX = 0f;
            // For 1280x960, scaledH is 720, so resAdjustY = (720 - 960) * 0.5 * -1 = 120 and
            // resScale = 960 / 720 ≈ 1.333.
            resAdjustY = (scaledH - resH) * 0.5f * -1;

            designH = (resH * resDefaultW) / resW;
            resScale = designH / resDefaultH;
            resScaleCam = resScale;
        }
        else
        {
            // For wider screens scaledH is recomputed from the height. For 2560x1080 it is
            // 1080*1280/2560 = 540, which gives resAdjustY -90 and resScale 0.75.
            scaledH = (resH * resDefaultW) / resW;
            resAdjustX = 0f;
            resAdjustY = (scaledH - resDefaultH) / 2f;
            resScale = 1f;

            designH = (resH * resDefaultW) / resW;
            resScale = designH / resDefaultH;
            // Wider screens get a fixed camera scale of 1.15, while resScale still follows
            // designH.
            resScaleCam = 1.15f;
        }
    }

    /// <summary>
    /// switchLvl calls this on every level change, so the three ammo counters are refilled from
    /// weaponAmmo[0..2]; weaponAmmo needs at least three entries.
    /// </summary>
    private void reloadWp()
    {
        uv_ammo_1 = weaponAmmo[0];
        uv_ammo_2 = weaponAmmo[1];
        uv_ammo_3 = weaponAmmo[2];
    }

    public void traceTx(string txx, int mode = 2)
    {
        // mode 1 replaces the log and any other value appends a new line.
        if (mode == 1) { traceTxText = txx; }
        if (mode != 1) { traceTxText = traceTxText + "\n" + txx; }

        traceTxBoxx.GetComponent<Text>().text = "";
    }

    ////////////////////////////////////////////////////////////MAIN ACTIONS//////////////////////////////////////////////


    private void achivsCheck()
    {
        // Runs only from hub 4 upward and only while no popup timer is active. An award sets
        // achivOnTimer to 4, so the next award waits until that timer is back to 0 or below.
        if (hub >= 4 && achivOnTimer <= 0)
        {
            // aa holds the first matched id. Every test also needs aa == 0, so when several
            // achievements qualify on one call, only the lowest id is awarded and the rest wait
            // for a later call. uv_ac_N at 1 or below means not yet earned.
            aa = 0;

            //100% Stade in 42
            if (uv_ac_1 <= 1 && lvl == 3 && menaceCooling <= 0 && povOn == false && aa == 0) { aa = 1; }

            //100% Weap Unlocked (Gun car)
            if (uv_ac_2 <= 1 && uv_item_22 == 2 && aa == 0) { aa = 2; }

            //In 58 Txx
            if (uv_ac_3 <= 1 && lvl == 20 && aa == 0) { aa = 3; }

            //100 Accuracy 20 kills in 10
            if (uv_ac_4 <= 1 && uv_story == 5 && hub == 15 && resultStade >= 5 && Mathf.Floor(resultSt_accuracyB) >= 75 && aa == 0) { aa = 4; }

            //Beretta 95F card
            if (uv_ac_5 <= 1 && uv_story == 7 && hub == 9 && lvl == 37 && aa == 0) { aa = 5; }

            //100% Hidden Items in a chapter
            if (uv_ac_6 <= 1 && hiddenItemTimer > 0f)
            {
                // Awards when the found count equals the chapter total. For a uv_story outside
                // 1..7 both strings are "0" and compare equal.
                if (hiddenCompletion(uv_story, 3) == hiddenCompletion(uv_story, 4) && aa == 0) { aa = 6; }
            }

            //100% Hidden Items
            if (uv_ac_7 <= 1 && hub == 15 && aa == 0)
            {
                // bb counts every hidden flag at 2 across all seven chapters; 19 means the whole
                // set is collected.
                bb = 0;
                if (uv_hidden_1 == 2) { bb++; }
                if (uv_hidden_2 == 2) { bb++; }
                if (uv_hidden_3 == 2) { bb++; }
                if (uv_hidden_4 == 2) { bb++; }
                if (uv_hidden_5 == 2) { bb++; }
                if (uv_hidden_6 == 2) { bb++; }
                if (uv_hidden_7 == 2) { bb++; }
                if (uv_hidden_8 == 2) { bb++; }
                if (uv_hidden_9 == 2) { bb++; }
                if (uv_hidden_10 == 2) { bb++; }
                if (uv_hidden_11 == 2) { bb++; }
                if (uv_hidden_12 == 2) { bb++; }
                if (uv_hidden_13 == 2) { bb++; }
                if (uv_hidden_14 == 2) { bb++; }
                if (uv_hidden_15 == 2) { bb++; }
                if (uv_hidden_16 == 2) { bb++; }
                if (uv_hidden_17 == 2) { bb++; }
                if (uv_hidden_18 == 2) { bb++; }
                if (uv_hidden_19 == 2) { bb++; }

                if (bb >= 19) { aa = 7; }
            }

            //Speed Run (15-20 min)
            if (uv_ac_8 <= 1 && uv_story == 7 && hub == 15 && aa == 0)
            {
                // aaf sums the seven chapter timers; the award needs a total of 900 or less.
                aaf = 0f;
                aaf = aaf + uv_chapTimer_1;
                aaf = aaf + uv_chapTimer_2;
                aaf = aaf + uv_chapTimer_3;
                aaf = aaf + uv_chapTimer_4;
                aaf = aaf + uv_chapTimer_5;
                aaf = aaf + uv_chapTimer_6;
                aaf = aaf + uv_chapTimer_7;

                if (aaf <= 900f) { aa = 8; }
            }

            //Limbomori - Batt
            if (uv_ac_9 <= 1 && lvl == 44 && aa == 0) { aa = 9; }

            //S Rank
            if (uv_ac_10 <= 1 && hub == 15 && resultStade == 8 && resultRank == 3 && aa == 0) { aa = 10; }

            //SS Rank
            if (uv_ac_11 <= 1 && hub == 15 && resultStade == 8 && resultRank == 4 && aa == 0) { aa = 11; }

            //SS Rank storyline
            if (uv_ac_12 <= 1 && hub == 15 && aa == 0)
            {
                // Counts chapters whose stored rank is exactly 4, the same value resultRank must
                // hold for the SS award.
                bb = 0;
                if (uv_chapRank_1 == 4f) { bb++; }
                if (uv_chapRank_2 == 4f) { bb++; }
                if (uv_chapRank_3 == 4f) { bb++; }
                if (uv_chapRank_4 == 4f) { bb++; }
                if (uv_chapRank_5 == 4f) { bb++; }
                if (uv_chapRank_6 == 4f) { bb++; }
                if (uv_chapRank_7 == 4f) { bb++; }

                if (bb >= 7) { aa = 12; }
            }

            //Hideout Runner
            if (uv_ac_13 <= 1 && lvl >= 48 && uv_hideoutRank_1 == 1 && aa == 0) { aa = 13; }

            //Hideout Shooter
            if (uv_ac_14 <= 1 && lvl >= 48 && uv_hideoutRank_3 == 1 && aa == 0) { aa = 14; }

            //The office has not bugs anymore
            if (uv_ac_15 <= 1 && lvl == 38 && uv_storyStade >= 6 && boxx[68].activeSelf == false && aa == 0) { aa = 15; }

            // An award logs through statsGo, stores the id in achivOn for the 4 second popup,
            // shows interrBoxx[60], plays four sounds and transition 3, sets the matching uv_ac_N
            // to 2 so its test can no longer pass, and then saves.
            if (aa != 0)
            {
                statsGo("Achievement Done (" + aa + ")");

                achivOn = aa;
                achivOnTimer = 4f;

                interrBoxx[60].SetActive(true);

                sfxGo(5);
                sfxGo(8);
                sfxGo(7);
                sfxGo(97);
                transitionGo(3);

                if (aa == 1) { uv_ac_1 = 2; }
                if (aa == 2) { uv_ac_2 = 2; }
                if (aa == 3) { uv_ac_3 = 2; }
                if (aa == 4) { uv_ac_4 = 2; }
                if (aa == 5) { uv_ac_5 = 2; }
                if (aa == 6) { uv_ac_6 = 2; }
                if (aa == 7) { uv_ac_7 = 2; }
                if (aa == 8) { uv_ac_8 = 2; }
                if (aa == 9) { uv_ac_9 = 2; }
                if (aa == 10) { uv_ac_10 = 2; }
                if (aa == 11) { uv_ac_11 = 2; }
                if (aa == 12) { uv_ac_12 = 2; }
                if (aa == 13) { uv_ac_13 = 2; }
                if (aa == 14) { uv_ac_14 = 2; }
                if (aa == 15) { uv_ac_15 = 2; }
                // Saving right after the flag is set keeps the award from being granted again
                // after a reload.
                saveGo();
            }
        }
    }

    /// <summary>
    /// Reuses a ring of three spark clips. sparksNb picks the slot; the clip is set to part_1 for a
    /// startup spark or part_2 otherwise, played once, placed and scaled, and then the index moves
    /// on.
    /// </summary>
    public void sparkGo(float posiX = 0f, float posiY = 0f, float size = 1f, bool startup = false)
    {
        if (startup == true)
        {
            sparks[sparksNb].GetComponent<GAF.Core.GAFMovieClip>().setSequence("part_1", true);
            sparks[sparksNb].GetComponent<GAF.Core.GAFMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Once);
        }

        if (startup == false)
        {
            sparks[sparksNb].GetComponent<GAF.Core.GAFMovieClip>().setSequence("part_2", true);
            sparks[sparksNb].GetComponent<GAF.Core.GAFMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Once);
        }

        sparks[sparksNb].transform.localPosition = new Vector3(posiX, posiY, 0f);
        sparks[sparksNb].transform.localScale = new Vector3(size, size, 1f);
        // The index wraps from 2 to 0, so a fourth spark restarts the first clip even if it is
        // still playing.
        sparksNb += 1; if (sparksNb > 2) { sparksNb = 0; }
    }

    private void clearMovingFound()
    {
        // Resets entries 0..298 of movingMcFound to 1 using the shared ii counter, so the array
        // needs at least 299 entries.
        for (ii = 0; ii < 299; ii += 1){movingMcFound[ii] = 1;}
    }
    private void clearDropOn()
    {
        // Resets entries 0..98 of dropOn to 1. This includes slots 0..15, which dialGo sets to 2
        // for its once-only dialogs.
        for (ii = 0; ii < 99; ii += 1){dropOn[ii] = 1;}
    }

    /// <summary>
    /// A positive nb is a level number passed straight to switchLvl. Negative values are fixed spot
    /// ids, checked against story and item flags, that either switch level or open a refusal
    /// dialog. nb 0 does nothing, and each test is independent, so only one matches any value.
    /// </summary>
    public void holdComplete(float nb)
    {
        // The cast truncates, so 12.9 switches to level 12.
        if (nb > 0) { switchLvl((int)nb); }

        //Comm in Hub
        if (nb == -1)
        {
            if (uv_item_14 == 4) { switchLvl(13); }
            else { dialGo(273); }
        }

        //OfficeTxx S5
        if (nb == -2)
        {
            // Story stage 5 or higher lets the player through with two sounds. Dialog 281 is the
            // refusal that most locked spots in this method share.
            if (uv_storyStade >= 5) { switchLvl(2); sfxGo(12); sfxGo(40); }
            else { dialGo(281); }
        }

        //OfficeTxx Plane
        if (nb == -3) { switchLvl(4); }

        //Luger
        if (nb == -4) { switchLvl(10); sfxGo(45); }

        //Beretta
        if (nb == -5) { switchLvl(29); sfxGo(94); uv_item_68 = 2; }

        //Snake Pit
        if (nb == -6)
        {
            if (uv_item_67 == 1) { dialGo(154); }
            else { switchLvl(31); }
        }

        //Nix
        if (nb == -7)
        {
            if (uv_item_77 == 1) { dialGo(277); }
            else
            {
                sfxGo(99);
                switchLvl(32);
            }
        }

        //Clemenza
        if (nb == -8)
        {
            if (uv_item_68 == 1) { dialGo(159); }
            else { switchLvl(30); }
        }

        //Cleaning
        if (nb == -9)
        {
            if (uv_storyStade >= 26)
            {
                // Below story stage 26 the hold does nothing at all; from 26 on, only patrol
                // stages 1 and 4 allow entry.
                if (patrolStade == 1 || patrolStade == 4) { switchLvl(28); }
                else { dialGo(152); }
            }
        }

        //Boss room
        if (nb == -10)
        {
            //Already see by Dr
            if (uv_storyStade >= 7) { switchLvl(39); }
            else { dialGo(281); }
        }

        //Tommy
        if (nb == -11) { switchLvl(36); sfxGo(106); }

        //Batt
        if (nb == -12)
        {
            if (uv_item_80 == 3)
            {
                // With uv_item_80 at 3, dialog 174 needs uv_item_81 at 2 and uv_item_82 at 3; any
                // other combination gives 176.
                if (uv_item_81 == 2 && uv_item_82 == 3) { dialGo(174); }
                else { dialGo(176); }
            }
            else { dialGo(280); }
        }
        
        //Autopsy
        if (nb == -13)
        {
            // The first hold turns uv_item_75 from 1 to 2 and shows dialog 173; the next hold
            // enters level 35.
            if (uv_item_75 == 1) { uv_item_75 = 2; dialGo(173); }
            else { switchLvl(35); }
        }

        //Joey Office
        if (nb == -14)
        {
            // Only stories 4 and 5 react. Story 4 needs stage 10 or higher and story 5 needs stage
            // 17 or higher.
            if (uv_story == 4)
            {
                if (uv_storyStade <= 9) { dialGo(281); }
                else { switchLvl(20); }
            }

            if (uv_story == 5)
            {
                if (uv_storyStade > 16) { switchLvl(20); }
                else { dialGo(281); }
            }
        }

        //elevator museum
        if (nb == -15)
        {
            if (uv_item_46 == 1) { switchLvl(20); }
            else { dialGo(281); }
        }

        //elevator pit
        if (nb == -16)
        {
            if (uv_item_46 == 1) { switchLvl(17); }
            else { switchLvl(24); }
        }

        //Elevator comm
        if (nb == -17)
        {
            // Stages up to 8 enter level 19 and stages 9 to 14 are refused. From stage 15, entry
            // also needs uv_item_46 at 2, otherwise dialog 276 is shown.
            if (uv_storyStade <= 8) { switchLvl(19); }
            else if(uv_storyStade >= 15)
            {
                if (uv_item_46 == 2) { switchLvl(19); }
                else { dialGo(276); }
            }
            else { dialGo(281); }
        }

        //OfficeTxx S8
        if (nb == -18)
        {
            if (uv_storyStade >= 8) { switchLvl(22); }
            else { dialGo(72); }
        }

        //Batt
        if (nb == -19)
        {
            if (uv_item_82 == 3)
            {
                // The first qualifying hold moves the story to stage 34 and shows dialog 168;
                // later holds enter level 34.
                if (uv_storyStade <= 33)
                {
                    uv_storyStade = 34;
                    dialGo(168);
                }
                else { switchLvl(34); }
            }
            else { dialGo(165); }
        }

        //Factory
        if (nb == -20)
        {
            if (uv_story == 8) { switchLvl(47); }
            else
            {
                if (uv_item_89 == 2) { switchLvl(44); }
                else { dialGo(283); }
            }
        }

        //OfficeTxx S9
        if (nb == -21) { uv_item_23 = 2; switchLvl(11); }

        //Hub2
        if (nb == -22) { switchHub(15); }

        //Armory
        if (nb == -23)
        {
            // Weapons 1 and 2 use armory level 49 and the rest use 50. switchLvl only keeps
            // interrBoxx[52] for these two levels.
            if (uv_weapon <= 2) { switchLvl(49); }
            else { switchLvl(50); }
            switchHub(9);
        }

        //Exterior
        if (nb == -24)
        {
            if (uv_item_3 == 2 && uv_item_6 == 2 && uv_item_7 == 2) { switchLvl(7); }
            else { dialGo(281); }
        }

        //RobberyOutside
        if (nb == -25)
        {
            if (uv_item_23 == 1)
            {
                // Instead of switching level, this clears act and plays part_2 on clip 16.
                if (uv_storyStade <= 3) { act = 0; gafGo(16, "part_2", true, false, true); }
                else { dialGo(284); }
            }
            else { switchLvl(13); }
        }

        //Hideout enter
        if (nb == -26)
        {
            if (uv_item_47 == 1) { dialGo(281); }
            else { switchLvl(20); }
        }
    }

    public void seqEnd(int animNb, int seqNb = 1, bool loop = true, int addedVal = 1)
    {
        // This advances only when the clip is on part_seqNb and at its last frame. Called each
        // frame, it chains part_seqNb to part_(seqNb + addedVal).
        if (string.Empty + anims[animNb].GetComponent<GAF.Core.GAFBakedMovieClip>().currentSequence.name == "part_" + seqNb && anims[animNb].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == anims[animNb].GetComponent<GAF.Core.GAFBakedMovieClip>().currentSequence.endFrame)
        {
            // Once switched, the clip reports the new sequence name, so later calls stop matching
            // and the chain advances only once per sequence end.
            gafGo(animNb, "part_" + (seqNb + addedVal), true, loop, true);
        }
    }

    /// <summary>
    /// Dispatches UI button ids. No test returns early, so id 27 flows into id 28 by rewriting nb.
    /// Ids 3 to 6 toggle muzOn or sfxOn: 1 becomes 2, 2 becomes 1 because 3 wraps, and 0 becomes 1.
    /// </summary>
    public void buttonAct(int nb)
    {
        //Clicked Home
        if (nb == 1 && cursorTimer <= 0f) { switchHub(10); sfxGo(9); }

        //Clicked Select Stage
        if (nb == 2)
        {
            // From level 51, Select Stage returns to hub 3; from anywhere else it goes to hub 10.
            if (lvl == 51) { switchHub(3); } //Return to Place
            else { switchHub(10); }
        } 

        //Music Off In Options
        if (nb == 3)
        {
            muzOn = muzOn + 1;
            if (muzOn > 2) { muzOn = 1; }
        }

        //Music Off In 2nd Hub
        if (nb == 4)
        {
            muzOn = muzOn + 1;
            if (muzOn > 2) { muzOn = 1; }
        }

        //SFX Off In Options
        if (nb == 5)
        {
            sfxOn = sfxOn + 1;
            if (sfxOn > 2) { sfxOn = 1; }
        }

        //SFX Off In 2nd Hub
        if (nb == 6)
        {
            sfxOn = sfxOn + 1;
            if (sfxOn > 2) { sfxOn = 1; }
        }

        //Custo
        if (nb == 7 && uv_chapterUnlock_7 == 2) { switchHub(9); switchLvl(42); }
        if (nb == 8 && uv_chapterUnlock_3 == 2) { switchHub(8); }

        //openC
        if (nb == 9)
        {
            // The new-hideout flag is cleared even when the hideout is still locked; in that case
            // text 27 is shown in interrBoxx[11] instead of starting chapter 8.
            uv_newHideout = 1;
            if (uv_hideout == 2) { chapterGo(8); }
            else { interrBoxx[11].GetComponent<Text>().text = tx(27, 1, 1); }
        }

        //eraseStats
        if (nb == 10)
        {
            // The slot is marked and the game and user variables are reset before saveGo, so the
            // cleared values are what gets written.
            resetChapterSlot = 2;
            clearGame();
            resetUserVars(false);
            saveGo();
            switchHub(2);
        }

        //shake
        if (nb == 11) { shake = 0.2f; }

        //goToHubHome
        if (nb == 12) { switchHub(10); }

        //goHubolSelect
        if (nb == 13) { sfxGo(18); uv_weapon = weaponUnlocked; switchHub(9); }

        //goNextChapt
        if (nb == 14)
        {
            // Only this exact rateGame value sends the continue button from chapter 2 to hub 7;
            // any other value starts the next chapter.
            if (uv_story == 2 && rateGame == 136254895) { switchHub(7); }
            else{ chapterGo(uv_story + 1); }
        }

        //ResetChapt
        if (nb == 15) { chapterGo(uv_story); }

        //DLCMenu
        if (nb == 16)
        {
            // Counts earned achievements; all 15 must be at 2 to use this menu, otherwise info 54
            // is shown.
            aa = 0;
            if (uv_ac_1 == 2){aa++;}
            if (uv_ac_2 == 2){aa++;}
            if (uv_ac_3 == 2){aa++;}
            if (uv_ac_4 == 2){aa++;}
            if (uv_ac_5 == 2){aa++;}
            if (uv_ac_6 == 2){aa++;}
            if (uv_ac_7 == 2){aa++;}
            if (uv_ac_8 == 2){aa++;}
            if (uv_ac_9 == 2){aa++;}
            if (uv_ac_10 == 2){aa++;}
            if (uv_ac_11 == 2){aa++;}
            if (uv_ac_12 == 2){aa++;}
            if (uv_ac_13 == 2){aa++;}
            if (uv_ac_14 == 2){aa++;}
            if (uv_ac_15 == 2){aa++;}

            if (aa >= 15)
            {
                // Toggles uv_item_92. From 1 it becomes 2 with the good sound, and if weapon 2 is
                // still locked it is unlocked and hub 13 opens. Any other value goes back to 1
                // with a shake and the negative sound.
                if (uv_item_92 == 1)
                {
                    uv_item_92 = 2;

                    sfxGo(40); //Allen Good

                    if (uv_weapon_2 == 1)
                    {
                        uv_weapon_2 = 2;

                        weaponUnlocked = 2;
                        switchHub(13);
                    }
                }
                else
                {
                    uv_item_92 = 1;
                    shake = 0.07f;

                    sfxGo(42); //Allen negative
                }

                checkCustomState();
            }
            else{infoGo(54);} //AchievNeeded
        }

        //DLCMenuRetFootage
        if (nb == 17)
        {
            boxx[87].SetActive(false);
            boxx[88].SetActive(false);

            gafGo(91, "part_2", true, false, true);
        }

        //DLCMenuRetMissed
        if (nb == 18)
        {
            boxx[87].SetActive(false);
            boxx[88].SetActive(false);

            gafGo(91, "part_3", true, false, true);
        }

        //retrySearch
        if (nb == 19)
        {
            if (lvl == 28) { retrySkipAllen = 2; }
            resetStage();
        }

        //Perso Select
        if (nb >= 20 && nb <= 22)
        {
            // Ids 20, 21 and 22 map to weapons 1, 2 and 3. A pick needs that weapon unlocked (flag
            // 2) and different from the current one, so choosing the current weapon again does
            // nothing.
            aa = nb - 19;

            if (aa == 1 && uv_weapon_1 == 2 && uv_weapon != 1)
            {
                uv_weapon = 1;

                sfxGo(18);
                transitionGo(3);
                checkCustomState();
            }

            if (aa == 2 && uv_weapon_2 == 2 && uv_weapon != 2)
            {
                uv_weapon = 2;

                sfxGo(18);
                transitionGo(3);
                checkCustomState();
            }

            if (aa == 3 && uv_weapon_3 == 2 && uv_weapon != 3)
            {
                uv_weapon = 3;

                sfxGo(18);
                transitionGo(3);
                checkCustomState();
            }
        }

        //Return To Place
        if (nb == 24)
        {
            // Level 46 returns to 22, and levels 49 and 50 return to 48. These are the same levels
            // on which switchLvl shows interrBoxx[51].
            if (lvl == 46) { switchLvl(22); }
            if (lvl == 49) { switchLvl(48); }
            if (lvl == 50) { switchLvl(48); }
        }

        //GDPR Accepr
        if (nb == 26)
        {
            uv_gdpr = 2;
        }

        //Rate ok
        if (nb == 27)
        {
            rateGame = 2;

            // Stored under the PlayerPrefs key "rateGame". nb then becomes 28, so the next test
            // also runs and starts the next chapter, as "no" does.
            PlayerPrefs.SetInt("rateGame", rateGame);

            nb = 28;
        }

        //Rate no
        if (nb == 28)
        {
            chapterGo(uv_story + 1);
        }

        //Hold Shoot
        if (nb == 501) { holdShoot = 1; }

        //Hold Swoose
        if (nb == 502) { holdShoot = 2; }

        //Hold Reload
        if (nb == 503) { holdReload = 1; }

        //Hold Reload
        if (nb == 504) { holdReload = 2; }
    }

    public void languageSelect(int nb)
    {
        Debug.Log("选择的语言是：           " + nb);

        // The hub switch comes before the PlayerPrefs write, so the new language is already set in
        // memory when hub 18 opens.
        language = nb;

        Debug.Log("nb ==========" + nb);

        switchHub(18);
        PlayerPrefs.SetInt("language", language);
    }

    public string timerSeqGo(float timer, int format = 1)
    {
        string txHr = string.Empty;
        string txMin = string.Empty;
        string txSec = string.Empty;

        // timer is split with floors into hours, minutes and seconds, and fractions are dropped.
        // 3725 gives 1, 2 and 5, which becomes "01:02:05". Each part is zero-padded to two digits,
        // but hours of 10 or more are printed as they are.
        float resultHrs = Mathf.Floor(timer / 60 / 60);
        float resultsMin = Mathf.Floor((timer - (resultHrs * 60 * 60)) / 60);
        float resultsSec = Mathf.Floor(timer - (resultHrs * 60 * 60) - (resultsMin * 60));

        if (resultHrs < 10) { txHr = "0" + resultHrs; }
        else { txHr = string.Empty + resultHrs; }

        if (resultsMin < 10) { txMin = "0" + resultsMin; }
        else { txMin = string.Empty + resultsMin; }

        if (resultsSec < 10) { txSec = "0" + resultsSec; }
        else { txSec = string.Empty + resultsSec; }

        string result = txHr + ":" + txMin + ":" + txSec;

        // format 2 shows only the minutes part without hours, so 3725 gives "2m".
        if (format == 2) { result = "" + resultsMin +  "m"; }

        return result;
    }

    public void resetStage()
    {
        // Restarts the current stage: pauses, refills energy to 100, clears the energy cooldown,
        // sets bloodAlpha to 65 and resets the POV clip to the weapon's idle part.
        pausedd = 1;

        energy = 100f;
        energyCooling = 0f;
        bloodAlpha = 65;
        
        switchHub(9); //LevelMainBkg

        gafGo(4, "part_" + ((weaponOnPov() * 10) - 10 + 1), true, false, true);

        //Store S7
        if (lvl == 3) { aa = 2; bb = 5; }

        //Cell S10
        if (lvl == 13) { aa = 12; bb = 4; }

        //Elevator S15
        if (lvl == 19) { aa = 20; bb = 17; }

        //Train
        if (lvl == 22) { aa = 23; bb = 1; }

        //Elevator Museum Exit S15
        if (lvl == 24) { aa = 20; bb = 17; }

        //Elevator Pit Exit S15
        if (lvl == 25) { aa = 20; bb = 17; }

        //Elevator Talk Exit S15
        if (lvl == 26) { aa = 20; bb = 17; }

        //Cleaning
        if (lvl == 28) { aa = 27; bb = 25; }

        //Camera S2
        if (lvl == 37) { aa = 37; bb = 1; }

        //Boss room
        if (lvl == 39) { aa = 39; bb = 7; }

        //To the mall
        if (lvl == 40) { aa = 39; bb = 7; }

        //Beating
        if (lvl == 41) { aa = 39; bb = 7; }

        // Every mapped level sets a nonzero bb, so the story stage is always rewritten for them
        // before the switch.
        if (bb != 0) { uv_storyStade = bb; }
        switchLvl(aa);

        resetEnemies();
    }

    public void resetEnemies()
    {
        // Marks every entry of enemiesReset with 2, across the whole array length.
        for (ii = 0; ii < enemiesReset.Length; ii += 1) { enemiesReset[ii] = 2f; }
    }

    public void hited(float damage, float posiX, float posiY, float rot)
    {
        // Damage applies only while energy is above 0, and energy can end below 0. Damage is
        // scaled to 65%, then halved in level 3: 20 becomes 13, then 6.5.
        if (energy > 0)
        {
            damage = damage * 0.65f;
            if (lvl == 3) { damage = damage * 0.5f; }

            energy = energy - damage;

            energyCooling = 5f;
            // The cooldown is 5, or 2.5 when mobile is 2. Shake is 1% of the scaled damage, so 13
            // damage gives 0.13.
            if (mobile == 2) { energyCooling = energyCooling * (0.5f); }

            shake = damage * (0.01f);

            sfxGo(121, 1, false, 3);
            sfxGo(125);

            // The integer Range(0, 100) yields 0..99, so 51 of the 100 values pick hit part 3 and
            // 49 pick part 4.
            if (UnityEngine.Random.Range(0, 100) <= 50) { aa = 3; }
            else { aa = 4; }

            // The clip is first reset to the idle part and then switched to the hit part, so the
            // hit plays from its start.
            gafGo(4, "part_" + ((weaponOnPov() * 10) - 10 + 1), true, false, true);
            gafGo(4, "part_" + ((weaponOnPov() * 10) - 10 + aa), true, false, true);

            if (interrBoxx[28].activeSelf == false) { interrBoxx[28].SetActive(true); }
            interrBoxx[28].GetComponent<Animator>().Play(0);

            //vomi
            aa = hitedCurveNb + 30;
            // Slot hitedCurveNb + 30 of interrBoxx is placed at the hit position with -40..39 of
            // jitter on each axis, divided by 170, and rotated by rot.
            interrBoxx[aa].transform.localPosition = new Vector3((posiX + UnityEngine.Random.Range(-40, 40)) / (170), (posiY + UnityEngine.Random.Range(-40, 40)) / 170, 0f);
            interrBoxx[aa].transform.rotation = Quaternion.Euler(0f, 0f, rot);

            hitedCurveTimer[hitedCurveNb] = 1f;

            // The counter wraps from 2 back to 1, so after the first wrap it alternates between
            // interrBoxx[31] and [32].
            hitedCurveNb += 1; if (hitedCurveNb > 2) { hitedCurveNb = 1; }
        }
    }

    public void trace(string message)
    {
        Debug.Log(message);
    }

    public void dialGo(int nb)
    {
        dialOn = nb;

        ee = tx(nb, 1, 2); //Text

        // ee.Length / 10 is integer division, so a 25 character line shows for 1 + 2 = 3 and a 9
        // character line for 1.
        dialTimer = 1f + (ee.Length / 10);

        dialBoxxTxx.GetComponent<Text>().text = "- " + ee;

        dialBoxx.SetActive(true);

        //FolwPos
        pos = dialPositions[dialPosi].transform.localPosition;
        // The box follows dialPositions[dialPosi] but is clamped to x -490..335 and y -245..340.
        if (pos.x < -490f) { pos.x = -490f; }
        if (pos.x > 335f) { pos.x = 335f; }
        if (pos.y < -245f) { pos.y = -245f; }
        if (pos.y > 340f) { pos.y = 340f; }

        dialBoxx.transform.localPosition = pos;

        if (nb == 97) { gafGo(25, "part_4", true, false, true); }
        if (nb == 99) { boxx[91].SetActive(true); }

        //Alarm Start
        if (nb == 101)
        {
            // Dialog 101 starts the alarm: music 10, alarm sequences on clips 25 to 28, boxx[28]
            // at scale 0.238, and alarmSoundShots set to 10. Dialog 106 mirrors boxx[28] by
            // turning its x scale negative.
            music = 10;

            gafGo(25, "part_5", true, false, true);

            gafGo(26, "part_2", true, false, true);
            gafGo(27, "part_2", true, false, true);
            gafGo(28, "part_2", true, false, true);

            boxx[28].transform.localScale = new Vector3(0.238f, 0.238f, 1f);
            alarmSoundShots = 10;
        }
        if (nb == 103) { gafGo(27, "part_3", true, false, true); gafGo(28, "part_3", true, false, true); }
        if (nb == 104) { gafGo(27, "part_4", true, true, true); gafGo(28, "part_4", true, true, true); allenLeaveOffice = 2; }

        //Alarm End
        if (nb == 105) { gafGo(25, "part_7", true, false, true); }
        if (nb == 106) { boxx[28].transform.localScale = new Vector3(-0.238f, 0.238f, 1f); }

        //pool
        if (nb == 110) { gafGo(26, "part_3", true, false, true); }

        //ftrain
        if (nb == 122) { gafGo(33, "part_3", true, false, true); }
        if (nb == 123) { gafGo(32, "part_3", true, false, true); }

        //cinemaButt
        if (nb == 182) { gafGo(71, "part_2", true, false, true); sfxGo(110); }
        if (nb == 184) { gafGo(71, "part_3", true, false, true); }

        //dial only once alert * look also in specific targets
        aa = -1;
        if (nb == 5) { aa = 0; }
        if (nb == 23) { aa = 1; }
        if (nb == 41) { aa = 2; }
        if (nb == 282) { aa = 2; }
        if (nb == 43) { aa = 3; }
        if (nb == 47) { aa = 4; }
        if (nb == 49) { aa = 5; }
        if (nb == 233) { aa = 6; }
        if (nb == 116 && uv_item_34 <= 2) { aa = 7; }
        if (nb == 93) { aa = 8; }
        if (nb == 152) { aa = 9; }
        if (nb == 248) { aa = 10; }
        if (nb == 278) { aa = 11; }
        if (nb == 161) { aa = 12; }
        if (nb == 263) { aa = 13; }
        if (nb == 280) { aa = 14; }
        if (nb == 202) { aa = 15; }

        if (aa != -1) { dropOn[aa] = 2f; }
    }

    public void changeMuz(int nb)
    {
        music = nb;
    }

    public void switchLvl(int nb)
    {
        //ToRoof
        if (lvl == 13 && nb == 12) { sfxGo(57); }

        //ExitDRoom
        if (lvl == 21 && nb == 23) { sfxGo(78); }
        if (lvl == 23 && nb == 21) { sfxGo(78); }

        //train
        if (lvl == 22)
        { 
            boxx[79].SetActive(true);
            boxx[80].SetActive(true);
        }

        //armory
        if (nb != 49 && nb != 50) { interrBoxx[52].SetActive(false); }

        //Reset all
        cntSx = 0f;
        cntSy = 0f;
        povOnPerso = false;

        // Level N is object lvls[N - 1], and lvl 0 has no object, so switching from or to 0 skips
        // the deactivation or activation.
        if (lvl != 0) { lvls[lvl - 1].SetActive(false); }
        lvl = nb;

        // The level sound plays unless craneOn is nonzero or the target is 51. Levels 34 to 36 and
        // those above 50 fall outside every range and play none.
        aa = 2; if (craneOn != 0) { aa = 1; }
        if (lvl == 51) { aa = 1; }

        if (aa == 2)
        {
            //Gun
            if (lvl >= 1 && lvl <= 15) { sfxGo(61); }
            if (lvl >= 16 && lvl <= 25) { sfxGo(129, 1, false, 3); }
            if (lvl >= 26 && lvl <= 33) { sfxGo(71); }
            if (lvl >= 37 && lvl <= 50) { sfxGo(71); }
        }
        transitionGo(2);

        if (lvl != 0) { lvls[lvl - 1].SetActive(true); }

        checkItemState();
        checkCustomState();

        if (cursorTimer < 1.1f) { cursorTimer = 1.1f; }

        menaceCooling = 0.1f;

        //pov specif
        if (lvl == 3 || lvl == 13 || lvl == 19 || lvl == 22 || lvl == 24 || lvl == 25 || lvl == 26 || lvl == 28 || lvl == 37 || lvl == 39 || lvl == 40 || lvl == 41)
        {
            povOn = true;
            menaceCooling = 0.5f;
        }

        reloadWp();

        // povPerso is active only around the call that resets its clip to the weapon's looping
        // idle part, and is left inactive afterward.
        povPerso.SetActive(true);
        gafGo(4, "part_" + ((weaponOnPov() * 10) - 10 + 1), true, true, true);
        povPerso.SetActive(false);

        //Cells
        if(lvl == 46 || lvl == 49 || lvl == 50) { interrBoxx[51].SetActive(true); }
        else { interrBoxx[51].SetActive(false); }

        //Reset all
        cntSx = 0f;
        cntSy = 0f;

        cntBoxx.transform.localScale = new Vector3(1f, 1f, 1f);
        cntBoxx.transform.localPosition = new Vector3(0f, 0f, 0f);
    }
}
