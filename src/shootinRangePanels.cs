/*
 * Drives the target objects in boxx and shares a lifetime per target with
 * progAll._instance.shootPanelsTimer. In stage 1 it clears every lifetime, records rest positions
 * and shows part_1. In stage 2 a random countdown picks a target whose lifetime is spent, gives it
 * a new one, plays part_2 and a sound, and counts it in shootingRangeSpawned. Lifetimes tick down
 * every frame and play part_3 at zero. gafGo does all sequence switching.
 */
using UnityEngine;
using GAF.Core;

public class shootinRangePanels : MonoBehaviour {

    /// <summary>
    /// Rest positions are captured in stage 1. The arrays hold 12 entries, so boxx can have at most
    /// 12 targets.
    /// </summary>
    float[] memX = new float[12];
    float[] memY = new float[12];
    float[] memZ = new float[12];
    public int lvl;
    public GameObject[] boxx;
    float timer;
    int boxxLength;
    int aa;
    int bb;
    int ii;

    // Use this for initialization
    void Start ()
    {
        boxxLength = boxx.Length;
    }
	
	// Update is called once per frame
	void Update () 
	{
		// Only the instance whose lvl matches the current level acts. progAll.shootingRangeStade
		// selects reset (1) or play (2).
		if(progAll._instance.lvl==lvl)
		{
		    if (progAll._instance.shootingRangeStade == 1)
		    {
		        // For as long as stage 1 lasts, this runs every frame: each shared timer is
		        // cleared and each rest position is re-read.
		        for (ii = 0; ii < boxxLength; ii++)
		        {
		            progAll._instance.shootPanelsTimer[ii] = 0;
					memX[ii] = boxx[ii].transform.localPosition.x;
		            memY[ii] = boxx[ii].transform.localPosition.y;
		            memZ[ii] = boxx[ii].transform.localPosition.z;
		            if (boxx[ii].GetComponent<GAFMovieClip>().currentSequence.name != "part_1")
		            {
		                gafGo(ii, "part_1", true, false, false);
		            }
		        }
		    }

		    if (progAll._instance.shootingRangeStade == 2)
		    {
		        if (timer > 0)
		        {
		            timer -= 1 * Time.deltaTime;
		        }
		        else
		        {
		            bb = (int) Mathf.Round(progAll._instance.shootingRangeTimer);
		            if (bb >= 0 && aa < 20) timer = Random.Range(0.5f, 1.8f);
		            if (bb >= 20 && aa < 30) timer = Random.Range(0.4f, 1.3f);
		            if (bb >= 30 && aa < 40) timer = Random.Range(0.4f, 0.8f);
		            // Gap multipliers stack: a 1.0 s random gap becomes 1.6 s, or 4.8 s on level
		            // 50.
		            if (lvl == 50) timer *= 3;
		            timer *= 1.6f;
		            aa = -1;
		            // Up to 99 random picks look for a target whose timer has run out; if none is
		            // found, aa stays -1 and this cycle spawns nothing.
		            for (ii = 0; ii < 99; ii++)
		            {
		                bb = Random.Range(0, boxxLength);
		                if (aa == -1)
		                {
		                    if (progAll._instance.shootPanelsTimer[bb] <= 0)
		                    {
		                        aa = bb;
		                        break;
		                    }
		                }
		            }

		            if (aa != -1)
		            {
		                // The lifetime depends on the rounded range timer: 0–19 gives 1.8, 20–29
		                // gives 1.3, 30–39 gives 1.1. That value is tripled on level 50 and then
		                // multiplied by 2.7, so 25 gives 1.3 × 2.7 = 3.51 s. Outside 0–39 no
		                // lifetime is written.
		                bb = (int) Mathf.Round(progAll._instance.shootingRangeTimer);
		                if (bb >= 0 && bb < 20) progAll._instance.shootPanelsTimer[aa] = 1.8f;
		                if (bb >= 20 && bb < 30) progAll._instance.shootPanelsTimer[aa] = 1.3f;
		                if (bb >= 30 && bb < 40) progAll._instance.shootPanelsTimer[aa] = 1.1f;
		                if (lvl == 50) progAll._instance.shootPanelsTimer[aa] *= 3;
                        progAll._instance.shootPanelsTimer[aa] *= 2.7f; 
						
		                progAll._instance.sfxGo(32, 1, false, 0);
		                progAll._instance.shootingRangeSpawned += 1;
		                gafGo(aa, "part_2", true, false, false);
		              	boxx[aa].GetComponentInParent<customFx>().fx=10;
						
		            }
		        }

		        for (ii = 0; ii < boxxLength; ii++)
		        {
		            // A target whose local y no longer matches its rest y gets a 0.001 s lifetime
		            // and is snapped back. On any frame longer than 1 ms, the decrement below then
		            // ends it at once with sound 33 and part_3.
		            if (boxx[ii].transform.localPosition.y != memY[ii])
		            {
		                progAll._instance.shootPanelsTimer[ii] = 0.001f;
		                boxx[ii].transform.localPosition = new Vector3(memX[ii], memY[ii], memZ[ii]);
		            }

		            if (progAll._instance.shootPanelsTimer[ii] > 0)
		            {
		                progAll._instance.shootPanelsTimer[ii] -= 1 * Time.deltaTime;
		                if (progAll._instance.shootPanelsTimer[ii] <= 0)
		                {
		                    progAll._instance.sfxGo(33, 1, false, 0);
							gafGo(ii, "part_3", true, false, false);
		                }
		            }
					else
                    {
						// Targets with no time left go back to part_1 when their clip reaches
						// frame 45.
						if (boxx[ii].GetComponent<GAFMovieClip>().currentFrameNumber == 45)
						{
							gafGo(ii, "part_1", true, false, false);
						}
					}
		        }

            }
        }
	}
	/// <summary>
	/// Switches target nb to sequence seq on its GAFBakedMovieClip, or on its GAFMovieClip when
	/// baked is false, as in every call in this class. Wrap mode is Once unless loop is true.
	/// </summary>
	public void gafGo (int nb, string seq, bool playAuto = true, bool loop = false, bool baked=true) 
	{
		if (baked)
        {
            boxx[nb].GetComponent<GAFBakedMovieClip>().setSequence(seq, playAuto);
            if (!loop)
            {
                boxx[nb].GetComponent<GAFBakedMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Once);
            }
            else
            {
                boxx[nb].GetComponent<GAFBakedMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Loop);
            }
     
        }
        else
        {
            boxx[nb].GetComponent<GAFMovieClip>().setSequence(seq, playAuto);
            if (!loop)
            {
                boxx[nb].GetComponent<GAFMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Once);
            }
            else
            {
                boxx[nb].GetComponent<GAFMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Loop);
            }
        }
    }
}
