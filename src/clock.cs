/*
 * Plays a fast-forward clock: setup reads progAll's uv_story to choose a start and a target time,
 * then minutes advance in 5-minute steps while the object shakes and the hour and minute panels
 * flip. After the target is reached it waits 3 seconds, arms itself for setup again and has
 * progAll switch to hub 9 and the chapter's level.
 */
using UnityEngine;

public class clock : MonoBehaviour
{
    private int resett = 2, countState;
    private string ee;
    private float mili, multi;
    private int min;
    private int hour;
    private int minReach;
    private int hourReach;
    private float coolingMin, coolingHour, timerGo;
    public GameObject txx_1;
    public GameObject txx_2;
    public GameObject animPanel_1;
    public GameObject animPanel_2;

    void Start()
    {
    }
    void Update()
    {

        // resett 2 means run setup on the next frame; setup sets it to 1 so it runs once per
        // cycle, and the finished branch sets 2 again.
        if (resett == 2)
        {
            resett = 1;
            progAll._instance.cursorTimer = 10;

            progAll._instance.changeMuz(0);

            mili = 0;
            timerGo = 0;
            progAll._instance.sfxGo(24, 1, false, 0);
            progAll._instance.sfxGo(25, 1, false, 0);
            // Story values 1 to 7 each give a start and a target; any other value keeps the times
            // left by the previous cycle.
            if (progAll._instance.uv_story == 1)
            {
                hour = 0;
                min = 0;
                hourReach = 1;
                minReach = 45;
            }
            if (progAll._instance.uv_story == 2)
            {
                hour = 0;
                min = 0;
                hourReach = 2;
                minReach = 24;
            }
            if (progAll._instance.uv_story == 3)
            {
                hour = 0;
                min = 5;
                hourReach = 3;
                minReach = 5;
            }
            if (progAll._instance.uv_story == 4)
            {
                hour = 0;
                min = 35;
                hourReach = 3;
                minReach = 35;
            }
            if (progAll._instance.uv_story == 5)
            {
                hour = 1;
                min = 3;
                hourReach = 4;
                minReach = 3;
            }
            if (progAll._instance.uv_story == 6)
            {
                hour = 1;
                min = 24;
                hourReach = 4;
                minReach = 25;
            }
            if (progAll._instance.uv_story == 7)
            {
                hour = 2;
                min = 0;
                hourReach = 5;
                minReach = 1;
            }
            // multi is the span in minutes, so a longer span fills mili faster; story 1 gives (1 -
            // 0) * 60 + (45 - 0) = 105.
            multi = ((hourReach - hour) * 60 + (minReach - min)) * 1;

            animPanel_1.GetComponent<GAF.Core.GAFBakedMovieClip>().gotoAndPlay(1);
            animPanel_2.GetComponent<GAF.Core.GAFBakedMovieClip>().gotoAndPlay(1);
        }

        // countState 2 means still counting. The hour is compared first; minutes only count once the
        // target hour is reached.
        countState = 1;
        if (hour < hourReach)
        {
            countState = 2;
        }
        else if (min < minReach)
        {
            countState = 2;
        }

        if (countState == 2)
        {

            shake();
            // A step resets mili, so it needs at least one filling frame first: at 60 frames per
            // second, 105 / 60 = 1.75 passes 0.25 in one frame, and the clock moves 5 minutes
            // every second frame.
            if (mili < 0.25f)
            {
                mili += Time.deltaTime * multi;
            }
            else
            {
                mili = 0;

                min += 5;
                // coolingMin and coolingHour fall every frame, so each panel restarts its flip
                // animation at most once per 0.1 seconds.
                if (coolingMin <= 0)
                {
                    coolingMin = 0.1f;
                    animPanel_2.GetComponent<GAF.Core.GAFBakedMovieClip>().gotoAndPlay(1);
                }

                // Minutes wrap to 0 without carrying the excess: story 6 starts at 24 and goes
                // through 59 to 0 of the next hour.
                if (min >= 60)
                {
                    min = 0;
                    hour += 1;

                    if (coolingHour <= 0)
                    {
                        coolingHour = 0.1f;
                        animPanel_1.GetComponent<GAF.Core.GAFBakedMovieClip>().gotoAndPlay(1);
                    }

                }

                // Text changes only on a step, so the start time itself is not written; both
                // fields are padded to two digits.
                if (hour < 10)
                {
                    ee = "0" + hour;
                }
                else
                {
                    ee = string.Empty + hour;
                }
                txx_1.GetComponent<UnityEngine.UI.Text>().text = ee;

                if (min < 10)
                {
                    ee = "0" + min;
                }
                else
                {
                    ee = string.Empty + min;
                }
                txx_2.GetComponent<UnityEngine.UI.Text>().text = ee;
            }

        }
        else
        {
            // Counting stops at the first step that reaches both targets, so story 7 ends at 05:05
            // against 5:01; timerGo then supplies the 3-second pause.
            timerGo += 1 * Time.deltaTime;

            if (timerGo > 3)
            {

                resett = 2;
                progAll._instance.cursorTimer = 1.5f;

                progAll._instance.switchHub(9);
                progAll._instance.switchLvl(progAll._instance.lvlChapter);
            }
        }





        coolingMin -= 1 * Time.deltaTime;
        coolingHour -= 1 * Time.deltaTime;

    }
    public void shake()
    {
        // Replaces the whole local position, so the object jitters around its parent's origin with
        // z at 0.
        gameObject.transform.localPosition = new Vector2(Random.Range(0f, 1f), Random.Range(-4f, 4f));

    }
}
