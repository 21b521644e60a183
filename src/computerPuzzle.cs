/*
 * Runs a two-bar puzzle: act() moves each bar among positions 1 to 3 on buttons 1 to 4, and Update
 * eases both bars toward their position's coordinates. The pair is connected only at position 1 =
 * 3 and position 2 = 1, which shows boxx[0] and boxx[1], writes uv_item_27 and sets progAll's
 * shake on the frame it begins. progAll can request a reset to 1, 1 through rebootCompPositions.
 */
using UnityEngine;

public class computerPuzzle : MonoBehaviour
{
    public GameObject bar_1;
    public GameObject bar_2;
    public GameObject[] boxx;
    public bool connected;
    private int position_1 = 1;
    private int position_2 = 1;
    private int memItem27;
    private float aa;
    private float stepX;
    private float stepY;
    /// <summary>
    /// Index 0 is unused; positions run from 1 to 3.
    /// </summary>
    float[] barPosiX_1 = { 0, 22, 19, 16 };
    float[] barPosiY_1 = { 0, 18, -10, -41 };

    float[] barPosiX_2 = { 0, 45, 70, 90 };
    float[] barPosiY_2 = { 0, -20, -20, -20 };
    void Start()
    {
    }

    void Update()
    {

        if (progAll._instance.rebootCompPositions == 2)
        {
            // Writing 1 back marks the request handled so the reset runs once.
            progAll._instance.rebootCompPositions = 1;
            position_1 = 1;
            position_2 = 1;
        }

        // Each frame a bar covers a tenth of the remaining gap: from x 0 toward 22 it moves 2.2,
        // then 1.98.
        aa = 0.1f;
        stepX = (barPosiX_1[position_1] - bar_1.transform.localPosition.x) * aa;
        stepY = (barPosiY_1[position_1] - bar_1.transform.localPosition.y) * aa;
        bar_1.transform.localPosition += new Vector3(stepX, stepY);

        stepX = (barPosiX_2[position_2] - bar_2.transform.localPosition.x) * aa;
        stepY = (barPosiY_2[position_2] - bar_2.transform.localPosition.y) * aa;
        bar_2.transform.localPosition += new Vector3(stepX, stepY);

        if ((position_1 == 3) && (position_2 == 1))
        {
            if (!connected)
            {
                progAll._instance.shake = 0.05f;
            }

            connected = true;
        }
        else
        {
            connected = false;
        }

        if (boxx[0].activeSelf != connected)
        {
            boxx[0].SetActive(connected);
        }
        if (boxx[1].activeSelf != connected)
        {
            boxx[1].SetActive(connected);
        }

        if (progAll._instance.uv_storyStade == 3)
        {
            aa = 94;
        }
        else
        {
            aa = 30;
        }
        boxx[2].transform.localPosition += new Vector3((aa - boxx[2].transform.localPosition.x) * 0.1f, 0);

        if (connected)
        {
            progAll._instance.uv_item_27 = 2;
        }
        else
        {
            progAll._instance.uv_item_27 = 1;
        }

        // memItem27 starts at 0, so checkCustomState runs on the first frame and afterwards only
        // when the value flips.
        if (memItem27 != progAll._instance.uv_item_27)
        {
            memItem27 = progAll._instance.uv_item_27;
            progAll._instance.checkCustomState();
        }
    }
    public void act(int nb)
    {
        // The first press of any button only sets items 29 and 30 and starts a transition and
        // dialog; nb becomes 0, so that press moves nothing.
        if (progAll._instance.uv_item_29 != 2)
        {
            progAll._instance.uv_item_29 = 2;
            progAll._instance.transitionGo(1);
            progAll._instance.sfxGo(30, 1, false, 0);
            progAll._instance.checkCustomState();
            nb = 0;

            progAll._instance.uv_item_30 = 2;
            progAll._instance.dialGo(235);
        }

        // Button 1 is blocked while connected, button 3 at (1,1) and button 4 at (2,2), so from 1,
        // 1 the route is buttons 2, 3, 3, 4 through (1,2), (2,2), (3,2) to (3,1).
        if (nb == 1)
        {
            progAll._instance.sfxGo(64, 1, false, 0);
            aa = 2;

            if ((position_1 == 3) && (position_2 == 1))
            {
                aa = 1;
            }

            if ((position_1 > 1) && aa == 2)
            {
                position_1--;
            }
        }
        if (nb == 2)
        {
            progAll._instance.sfxGo(64, 1, false, 0);
            if (position_2 < 3)
            {
                position_2++;
            }
        }
        if (nb == 3)
        {
            progAll._instance.sfxGo(64, 1, false, 0);
            aa = 2;

            if ((position_1 == 1) && (position_2 == 1))
            {
                aa = 1;
            }

            if ((position_1 < 3) && aa == 2)
            {
                position_1++;
            }
        }
        if (nb == 4)
        {
            progAll._instance.sfxGo(64, 1, false, 0);
            aa = 2;

            if ((position_1 == 2) && (position_2 == 2))
            {
                aa = 1;
            }

            if ((position_2 > 1) && aa == 2)
            {
                position_2--;
            }
        }
    }
}
