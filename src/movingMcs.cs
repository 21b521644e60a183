/*
 * Drives ten GAF baked clips from progAll's per-clip arrays, where a sequence's number is taken
 * from its "part_N" name. Each Update places a clip from movingMcX/Y and chooses a sequence. It
 * plays 1 while the clip is on or found. Otherwise 2 plays once and then 3 loops, and a press near
 * the cursor plays 4, whose last frame calls holdComplete. clearMoving runs after all ten clips
 * are handled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.UI;
using GAF;
using GAF.Assets;
using GAF.Core;

public class movingMcs : MonoBehaviour {

	public GameObject[] gaf;
	/// <summary>
	/// Per clip: 2 means a press may start a hold, and 1 means the press left the 120 radius and
	/// cannot trigger again until it is released.
	/// </summary>
	private float[] canTrigger = new float[10];
	private int ii;
	private int currentSeq;
	private bool nextLoops;
	private int nextSeq;
	private string ee;
	private float dx;
	private float dy;
	private float dist;
	private float sx;
	private float sy;
	// Use this for initialization
	void Start(){
		ii = 0;
		while(ii <= 9){
			gafGo(ii,"part_1",true,false);
			ii++;
		}
	}

	// Update is called once per frame
	void Update(){
		ii = 0;
		while(ii <= 9){
			//starting var
			currentSeq = int.Parse(gaf[ii].GetComponent<GAFBakedMovieClip>().currentSequence.name.Replace("part_",string.Empty));
			nextSeq = 0;
			// nextSeq is the sequence to switch to; 0 means keep the current one.
			if(progAll._instance.movingMcOn[ii] == 1){
				nextSeq = 1;
				nextLoops = false;
			}else{
				// For example, movingMcX 100, resScaleCam 0.5 and cntSx 20 give x = 70.
				sx = progAll._instance.movingMcX[ii] * progAll._instance.resScaleCam + progAll._instance.cntSx;
				sy = progAll._instance.movingMcY[ii] * progAll._instance.resScaleCam + progAll._instance.cntSy;
				gaf[ii].transform.localPosition = new Vector3(sx,sy,0);
				// Found state is looked up through movingMcID. A press within 250 units changes it
				// from 1 to 2, and from then on the else branch handles the clip.
				if(progAll._instance.movingMcFound[progAll._instance.movingMcID[ii]] == 1){
					nextSeq = 1;
					nextLoops = false;
					if(progAll._instance.pressed == 2){
						dx = progAll._instance.cursor.transform.localPosition.x - gaf[ii].transform.localPosition.x;
						dy = progAll._instance.cursor.transform.localPosition.y - gaf[ii].transform.localPosition.y;
						dist = Mathf.Sqrt(Mathf.Pow(dx, 2) + Mathf.Pow(dy, 2));
						if(dist <= 250){
							progAll._instance.movingMcFound[progAll._instance.movingMcID[ii]] = 2;
						}
					}
				}else{
					// Sequence 2 plays once, after sequence 1 or after a released hold.
					if(currentSeq == 1 || currentSeq == 4){
						nextSeq = 2;
						nextLoops = false;
					}
					if(currentSeq == 2 && gaf[ii].GetComponent<GAFBakedMovieClip>().currentFrameNumber == gaf[ii].GetComponent<GAFBakedMovieClip>().currentSequence.endFrame){
						nextSeq = 3;
						nextLoops = true;
					}

					if(progAll._instance.pressed == 2){
						// Only a press that has stayed within 120 units since it began can play
						// sequence 4. Leaving that radius keeps the earlier choice, 2 or 3.
						if(canTrigger[ii] == 2){
							dx = progAll._instance.cursor.transform.localPosition.x - gaf[ii].transform.localPosition.x;
							dy = progAll._instance.cursor.transform.localPosition.y - gaf[ii].transform.localPosition.y;
							dist = Mathf.Sqrt(Mathf.Pow(dx, 2) + Mathf.Pow(dy, 2));
							if(dist <= 120){
								nextSeq = 4;
								nextLoops = false;
								
								//trigger when holding - 120
								if(currentSeq == 4 && gaf[ii].GetComponent<GAFBakedMovieClip>().currentFrameNumber == gaf[ii].GetComponent<GAFBakedMovieClip>().currentSequence.endFrame){
									progAll._instance.holdComplete(progAll._instance.movingMcAct[ii]);
									// Setting pressed to 1 ends the hold, so holdComplete runs
									// once per hold.
									progAll._instance.pressed = 1;
								}
							}else{
								canTrigger[ii] = 1;
							}
						}
					}else{
						canTrigger[ii] = 2;
					}
				}
			}
			// Switching only on change keeps each clip from restarting every frame.
			if(nextSeq != 0 && currentSeq != nextSeq){
				gafGo(ii,"part_" + nextSeq,true,nextLoops);
			}
			ii++;
		}
		progAll._instance.clearMoving();
	}

	/// <summary>
	/// baked picks GAFBakedMovieClip or GAFMovieClip; loop chooses Loop or Once wrap mode.
	/// </summary>
	private void gafGo(int nb, string seq, bool playAuto = true, bool loop = false, bool baked = true){
		if(baked == true){
			gaf[nb].GetComponent<GAFBakedMovieClip>().setSequence(seq,playAuto);
			if(loop == false){
				gaf[nb].GetComponent<GAFBakedMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Once);
			}else{
				gaf[nb].GetComponent<GAFBakedMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Loop);
			}
		}else{
			gaf[nb].GetComponent<GAFMovieClip>().setSequence(seq,playAuto);
			if(loop == false){
				gaf[nb].GetComponent<GAFMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Once);
			}else{
				gaf[nb].GetComponent<GAFMovieClip>().setAnimationWrapMode(GAFInternal.Core.GAFWrapMode.Loop);
			}
		}
	}
}
