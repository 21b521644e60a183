/*
 * Drives the scripted story as a state machine on progAll._instance.uv_story and uv_storyStade,
 * and runs only while progAll.pausedd is 1. Each frame it copies that pair, and timer counts
 * seconds since the pair last changed. The block for the current story and stade waits on timer,
 * level, hub, dialOn or item states, then fires dialogues, sounds, clips or level switches and
 * calls storyGo to write the next pair. After the story blocks it chooses an objective entry and
 * writes its text into obTxx.
 */
using UnityEngine;
using UnityEngine.UI;
using GAF.Core;

public class storyline : MonoBehaviour
{
    int obMem = -1;
    float obBufferTimer = 0.100f;
    /// <summary>
    /// Local copies of the story pair. The blocks below test these copies, so a storyGo call
    /// changes what they see only on the next frame.
    /// </summary>
    int story;
    int stade;
    /// <summary>
    /// Seconds spent in the current stade. Several blocks also set it to fixed values to mark a cue
    /// as done.
    /// </summary>
    float timer;
    /// <summary>
    /// Category 3 text entry shown as the objective; 0 shows nothing.
    /// </summary>
    int objective;
    string objectiveText;
    public GameObject obTxx;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
        // Nothing here runs unless pausedd is 1, so at other times timer is frozen and the
        // objective text keeps its last value.
        if (progAll._instance.pausedd == 1)
        {
            // A pair that changed since the last frame, by storyGo or otherwise, restarts timer
            // from 0.
            if (story != progAll._instance.uv_story || stade != progAll._instance.uv_storyStade)
            {
                story = progAll._instance.uv_story;
                stade = progAll._instance.uv_storyStade;
                timer = 0;
            }
            
            // A frame counts for at most 0.1 s, the width of the narrowest cue window below, so a
            // slow frame cannot step over a cue.
            timer += Mathf.Min(Time.deltaTime, 0.1f);

            if (story == 1)
            {
                if (stade == 1)
                {
                    // Flooring timer at 1 makes stade 1 last 4 s (from 1 to 5) instead of 5.
                    if (timer < 1)timer=1;
                    if (timer >= 5)
                    {
                        storyGo(1, 2);
                    }
                }

                if (stade == 2)
                {
                    // Stade 2 waits for the player's press on tutorial 1 (progAll) to move it on,
                    // so its timer is held at 0.
                    timer = 0;
                }

                if (stade == 3)
                {
                    // Dialogue 1 fires on the first frame between 2 and 3 s. Jumping timer to 4
                    // stops it from firing again, and from then on stade 4 follows as soon as
                    // dialOn reads 0.
                    if (timer > 2 && timer < 3)
                    {
                        dialGo(1);
						timer = 4;
                    }

                    if (timer >= 4)
                    {
                        if (progAll._instance.dialOn == 0) storyGo(1, 4);
                    }
                }
                if(stade==5)
                {
                    if (progAll._instance.lvl == 2 && progAll._instance.dialOn == 7)
                    {
                        storyGo(1, 6);
                    }

                }
                if (stade == 6)
                {
                    if (progAll._instance.dialOn == 0)
                    {
                        progAll._instance.cutscene = 1;
                        storyGo(1, 7);
                    }

                }
            }

            if (story == 2)
            {
                if (stade == 1)
                {
                    // Stade 1 acts on its first frame: it sets cursorTimer to 4, sets clip 11 to
                    // part_1 without autoplay, and moves to stade 2.
                    progAll._instance.cursorTimer = 4;
                    storyGo(2, 2);
                    progAll._instance.gafGo(11, "part_1", false , false, true);
                    timer = 0;

                }

                if (stade == 2)
                {
                    if (timer >= 4)
                    {
                        storyGo(2, 3);
                        timer = 500;
                    }
                }
                // This method does not move stades 3 or 4 on. While the story is in them, sound 27
                // and clip 12's part_1 then part_2 replay each time timer passes 2, so roughly
                // every 2 s.
                if (stade >= 3 && stade<=4)
                {
                    if (timer > 2)
                    {
                        timer = 0;
                        progAll._instance.sfxGo(27, 1, false , 0);
                        progAll._instance.gafGo(12, "part_1", true, false, true);
                        progAll._instance.gafGo(12, "part_2", true, false, true);
                    }
                }
                if (stade == 5)
                {
                    if (progAll._instance.dialOn == 17)
                    {
                        storyGo(2, 6);
                    }
                }
                if (stade == 6)
                {
                    if (progAll._instance.dialOn == 0)
                    {
                        progAll._instance.gafGo(11, "part_3", true, false, true);
                        storyGo(2, 7);
                    }
                }

                if (stade == 7)
                {
                    // After 1 s, stade 7 enters 8. It zeroes progAll.cntSx and cntSy and starts
                    // dialogue 18 with transition 3.
                    if (timer > 1)
                    {
                        storyGo(2, 8);

                        progAll._instance.cntSx = 0;
                        progAll._instance.cntSy = 0;

                        progAll._instance.dialGo(18);
                        progAll._instance.transitionGo(3);
                        progAll._instance.sfxGo(8, 1, false , 0);
                        progAll._instance.checkCustomState();
                    }
                }
                if (stade == 8)
                {
                    // Items 3, 6 and 7 must all be in state 2, with no cutscene and cursorTimer
                    // run out. Any frame that fails this zeroes timer, so the 2 s wait must be
                    // unbroken.
                    if (progAll._instance.cutscene == 0 && progAll._instance.cursorTimer <= 0 && progAll._instance.uv_item_3 == 2 && progAll._instance.uv_item_6 == 2 && progAll._instance.uv_item_7 == 2)
                    {
                        if (timer > 2)
                        {
                            storyGo(2, 9);
                        }
                    }
                    else
                    {
                        timer = 0;
                    }
                }
                if (stade ==9)
                {
                    // The cues at 1 s and 2 s use 0.1 s windows. Setting timer to each window's
                    // end makes each cue fire once.
                    if(timer >= 1 && timer <1.1f)
                    {
                        timer = 1.1f;
                        progAll._instance.sfxGo(35, 1, false , 0);
                    }
                    if (timer >= 2 && timer < 2.1f)
                    {
                        timer = 2.1f; 
                        progAll._instance.dialGo(21);
                    }

                    if (timer >= 2.2f)
                    {
                        if (progAll._instance.dialOn==0)
                        {
                            storyGo(2, 10);
                        }
                    }
                }
                
                // Stade 10 holds timer at 0 and is not advanced here. Stade 11's 3 s wait starts
                // only once the pair reads (2, 11).
                if (stade ==10)
                {
                    timer = 0;
                }

                if (stade == 11)
                {
                    if (timer > 3)
                    {
                        storyGo(2, 12);
                        progAll._instance.transitionGo(3);
                        progAll._instance.checkCustomState();
                        progAll._instance.dialGo(24);
                    }
                }
            }

            if (story == 3)
            {
                if (stade == 1)
                {
					// On stade 1's first frame, the floor at 0.2 plays sound 132 exactly once.
					if(timer < 0.2f)
					{
						timer = 0.2f;
						progAll._instance.sfxGo(132, 1, false, 0);
					}
					
                    // act is forced to 0 on every frame of this stade. Stade 2 sets it back to 1
                    // after dialogue 36 ends.
                    progAll._instance.act = 0;
                    if (timer > 2 && timer < 3)
                    {
                        timer = 3;
                        progAll._instance.dialGo(33);
                    }

                    if (timer >= 3)
                    {
                        if (progAll._instance.dialOn == 0)
                        {
                            storyGo(3, 2);
                            
                            progAll._instance.sfxGo(8, 1, false , 0);
                            progAll._instance.transitionGo(3);
                            progAll._instance.checkCustomState();

                            progAll._instance.gafGo(19, "part_2" ,true, false, true);
                        }
                    }
            
                }

                if (stade == 2)
                {
                    progAll._instance.act = 0;
                    if (timer >= 2 && timer <2.1f)
                    {
                        timer = 2.1f;
                        progAll._instance.dialGo(36);
                    }

                    if (timer >= 2.1f)
                    {
                        if (progAll._instance.dialOn == 0)
                        {
							progAll._instance.act=1;
                            storyGo(3, 3);
                        }
                    }
                }

                if (stade == 3)
                {
                    // timer at 100000 flags that dialogue 42 has started on level 10. The stade
                    // then waits for dialOn to read 37.
                    if (timer<100000 && progAll._instance.lvl == 10)
                    {
                        progAll._instance.dialGo(42);
                        timer = 100000;
                    }
                    
                    if (timer >= 100000)
                    {
                        if (progAll._instance.dialOn == 37)
                        {
                            storyGo(3, 4);
                        }
                    }
               
                }

                // This is checked after the stade blocks. So on level 13 without povOn, the pair
                // (3, 5) replaces any pair written earlier in the same frame, such as storyGo(3,
                // 4) from stade 3.
                if (stade <= 4 && progAll._instance.lvl == 13 && !progAll._instance.povOn)
                {
                    storyGo(3, 5);
                }
                if (stade >= 7)
                {
					progAll._instance.act=0;
                }
            }

            if (story == 4)
            {
                // Outside level 18, item 29 in state 2 is set back to 1 on every frame of story 4.
                if(progAll._instance.lvl!=18 && progAll._instance.uv_item_29==2)
                {
                    progAll._instance.uv_item_29 = 1;
                }
                if (stade == 1)
                {
                    if (progAll._instance.lvl == 0) timer = 0;
                    if(progAll._instance.lvl==17)
                    {
                        progAll._instance.act=0;
                        progAll._instance.dialGo(56);
                        storyGo(4, 2);
                    }
                }

                if (stade == 3)
                {
                    progAll._instance.act=0;
                    // On the first frame the floor at 1 acts as a once-guard. When items 28 and 30
                    // are both in state 2, sound 65 plays and clips 22 and 23 start.
                    if (timer < 1)
                    {
                        timer = 1;

                        if(progAll._instance.uv_item_28==2 && progAll._instance.uv_item_30==2)
                        {
                            progAll._instance.sfxGo(65, 1, false , 0);

                            if (progAll._instance.uv_item_28 == 2)
                            {
                                progAll._instance.gafGo(22, "part_1", true, false, true);
                                progAll._instance.gafGo(22, "part_2", true, true, true);
                                progAll._instance.gafGo(23, "part_2", true, false, true);
                            }
                        }
                    }

                    // After 3 s, item 28 in state 1 sends the story back to stade 2 with dialogue
                    // 64. Otherwise, item 30 in state 1 leads to stade 4 and sets item 28 to 1.
                    // Either storyGo zeroes timer, so the 6 s check below is reached only when
                    // neither item reads 1.
                    if (timer > 3) 
                    {
                        if(progAll._instance.uv_item_28==1)
                        {
                            storyGo(4, 2);
                            progAll._instance.act=1;
                            progAll._instance.dialGo(64);
                        }
                        else
                        if(progAll._instance.uv_item_30==1)
                        {
                            storyGo(4, 4);
                            progAll._instance.uv_item_28 = 1;
                            
                            progAll._instance.gafGo(22, "part_3", true, false, true);
                            progAll._instance.gafGo(23, "part_4", true, false, true);
                        }
                    }

                    if (timer > 6)
                    {
                        storyGo(4, 5);
                        progAll._instance.uv_item_24 = 3;

                    }
                }

                if (stade == 4)
                {
                    if (timer >= 2)
                    {
                        storyGo(4, 2);
                        progAll._instance.act=1;
                        progAll._instance.dialGo(65);
                    }
                }
				
				if (stade == 5)
                {
					// Until progAll.lvl reads 17, switchLvl(17), three sounds and checkCustomState
					// repeat on every frame, and timer keeps counting meanwhile.
					if(progAll._instance.lvl!=17)
					{
                        progAll._instance.switchLvl(17);
                        progAll._instance.sfxGo(65, 1, false , 0);
						progAll._instance.sfxGo(66, 1, false , 0);
						progAll._instance.sfxGo(68, 1, false , 0);
						progAll._instance.checkCustomState();
					}
					else
					{
						progAll._instance.shake=0.02f;
						// boxx[20] moves 1.5 right and 0.12 down per frame, not per second, so 60
						// frames move it 90 units right.
						progAll._instance.boxx[20].transform.localPosition+=new Vector3(1.5f,-0.12f,0);
						
						// Dialogue 69 is started on frames between 4 and 4.2 s while dialOn is 0.
						// timer is not moved past this window.
						if(timer >= 4 && timer <=4.2 && progAll._instance.dialOn==0)
						{
							progAll._instance.dialGo(69);
						}
						
						if(timer>8)
						{
							storyGo(4, 6);
							progAll._instance.act=1;
							progAll._instance.switchLvl(18);
							progAll._instance.checkCustomState();
							progAll._instance.dialGo(70);
						}
					}
				}
				
				if (stade == 6)
                {
					// Level 20 with dialOn at 0 must hold for 4 s in a row, and breaking either
					// condition zeroes timer. The same reset pattern gates most of the level waits
					// below.
					if(progAll._instance.lvl==20 && progAll._instance.dialOn==0)
					{
						if(timer>=4)
						{
							storyGo(4, 7);
							
							progAll._instance.dialGo(73);
							progAll._instance.checkCustomState();
						}
					}
					else
					{
						timer=0;
					}
				}
			
				if (stade == 8)
                {
					if(progAll._instance.lvl==22)
					{
						if(timer>=2)
						{
							storyGo(4, 9);
							progAll._instance.dialGo(83);
							progAll._instance.gafGo(25, "part_2", true, false, true);
						}
					}
					else
					{
						timer=0;
					}
				}
				
				// From stade 9 on, while on level 22 with allenLeaveOffice at 2, anims 27 and 28
				// slide (6, 0.75) per frame until anim 27's x reaches 1000. From x 400 that takes
				// 100 frames.
				if(stade>=9 && progAll._instance.lvl==22 && progAll._instance.allenLeaveOffice==2 && progAll._instance.anims[27].transform.localPosition.x<1000)
				{
					progAll._instance.anims[27].transform.localPosition+=new Vector3(6f,0.75f,0);
					progAll._instance.anims[28].transform.localPosition+=new Vector3(6f,0.75f,0);
				}
				
				// Stade 10 acts on the first frame spent on level 23 and raises cursorTimer to
				// 1000. Stade 12 sets it back to 1 after 4 s.
				if (stade == 10 && progAll._instance.lvl==23)
                {
					progAll._instance.cursorTimer=1000;
					storyGo(4, 11);
					progAll._instance.sfxGo(133, 1, false , 0);
					progAll._instance.dialGo(117);
				}
				if (stade == 11 && progAll._instance.lvl==23)
                {
					if(progAll._instance.dialOn==0)
					{
						storyGo(4, 12);
						progAll._instance.transitionGo(3);
					}
				}
                if (stade == 12 && timer >= 4)
                {
                    storyGo(4, 13);
                    progAll._instance.cursorTimer = 1f;
                    progAll._instance.switchHub(15);
                }
			}
			
			if (story == 5)
			{
				// Story 5 starts by jumping from stade 1 to 13, and stades 2 to 12 have no blocks
				// in this story.
				if (stade == 1)
                {
					storyGo(5, 13);
					
					progAll._instance.cursorTimer=1000;
					progAll._instance.checkCustomState();
				}
				
				if (stade == 13)
                {
					if(progAll._instance.hub==9)
					{
						if(timer >=4)
						{
							progAll._instance.cursorTimer=1f;
							storyGo(5, 14);
							dialGo(122);
							progAll._instance.checkCustomState();
						}
					}
					else
					{
						timer=0;
					}
				}
			
			
				if (stade == 14)
                {
					if(progAll._instance.lvl==22 && progAll._instance.menaceCooling <= 0)
					{
						if(timer > 2)
						{
							storyGo(5, 15);
							dialGo(125);
						}
					}
					else
					{
						timer=0;
					}
				}
				
				if (stade == 15)
                {
					if(progAll._instance.dialOn==0)
					{
						storyGo(5, 16);
						dialGo(127);
				
						progAll._instance.anims[34].SetActive(true);
						progAll._instance.gafGo(34, "part_1", true, false, true);	
					}
				}	
				
				if (stade == 16)
                {
					if(progAll._instance.uv_item_46==2 && progAll._instance.lvl==22)
					{
						storyGo(5, 17);
						dialGo(134);
					}
				}
				
				if (stade == 17)
                {
					// Stades 17 to 19 each wait 0.2 s on level 24, 25 or 26 with povOnPerso false.
					// Their dialogues run in the order 136, 135, 140.
					if(progAll._instance.lvl==24 && !progAll._instance.povOnPerso)
					{
						if(timer >=0.2f)
						{
							storyGo(5, 18);
							dialGo(136);
						}
					}
					else
					{
						timer=0;
					}
				}
				
				if (stade == 18)
                {
					if(progAll._instance.lvl==25 && !progAll._instance.povOnPerso)
					{
						if(timer >= 0.2f)
						{
							storyGo(5, 19);
							dialGo(135);
						}
					}
					else
					{
						timer=0;
					}
				}
				
				if (stade == 19)
                {
					if(progAll._instance.lvl==26 && !progAll._instance.povOnPerso)
					{
						if(timer >= 0.2f)
						{
							storyGo(5, 20);
							dialGo(140);
						}
					}
					else
					{
						timer=0;
					}
				}
			
			
			
				if (stade == 20)
                {
					if(progAll._instance.lvl==27)
					{
						if(timer >= 1)
						{
							storyGo(5, 21);
							dialGo(141);
						}
					}
					else
					{
						timer=0;
					}
				}
				
				if (stade == 21)
                {
					if(progAll._instance.lvl==27)
					{
						// cursorTimer is held at 1000 on level 27 until clip 45 shows frame 158,
						// as read through progAll.getGafFrame.
						progAll._instance.cursorTimer=1000;
						
						if(progAll._instance.getGafFrame(45)==158)
						{
							storyGo(5, 22);
							dialGo(147);
						}
					}
				}
				
				if (stade == 22)
                {
					if(timer >= 2)
					{
				
						storyGo(5, 23);
						progAll._instance.transitionGo(3);
						progAll._instance.shake=0.18f;
						progAll._instance.sfxGo(22, 1, false , 0);
						
						progAll._instance.gafGo(44, "part_4", true, false, true);	
						progAll._instance.gafGo(45, "part_3", true, false, true);
					}
				}
				
				if (stade == 23)
                {
					if(timer >= 5)
					{
						storyGo(5, 24);
						dialGo(148);
					}
				}
				
				if (stade == 24)
                {
					if(progAll._instance.dialOn==0)
					{
						storyGo(5, 25);
						progAll._instance.gafGo(45, "part_4", true, true, true);	
						progAll._instance.gafGo(46, "part_2", true, true, true);	
					}
				}
				
				if (stade == 25)
                {
					// Anims 45 and 46 move 2 units right per frame until anim 45's x reaches 850;
					// from 650 that takes 100 frames. Then cursorTimer is cleared and dialogue 149
					// starts.
					if(progAll._instance.anims[45].transform.localPosition.x<850)
					{
						progAll._instance.anims[45].transform.localPosition+=new Vector3(2,0f,0);
						progAll._instance.anims[46].transform.localPosition+=new Vector3(2,0f,0);
					}
					else
					{
						progAll._instance.cursorTimer=0;
						
						dialGo(149);
						storyGo(5, 26);
						
					}
				}
				
				if (stade == 26)
                {
					// Stade 26 is not advanced here. While on level 29, switchHub(15) is called on
					// every frame.
					if(progAll._instance.lvl==29)
					{
						progAll._instance.switchHub(15);
					}
				}
				
			}
			
			
			if (story == 6)
			{
				if (stade == 1)
                {
					// Stade 1 jumps to 29. The check below then moves any stade under 30 to 30
					// once on level 29, replacing stade 1's pair if both run in the same frame.
					storyGo(6, 29);
				}
				if (progAll._instance.lvl == 29 && stade < 30)
                {
					storyGo(6, 30);
					dialGo(153);
				}
				if (stade == 30)
                {
					if(progAll._instance.uv_item_66==2)
					{
						if(timer >= 4)
						{
							storyGo(6, 31);
							dialGo(156);
						}
					}
					else
					{
						timer=0;
					}
				}
				
				if (stade == 31)
                {
					if(progAll._instance.lvl==33)
					{
						if(timer >= 1)
						{
							storyGo(6, 32);
							dialGo(163);
						}
					}
					else
					{
						timer=0;
					}
				}
				
				if (stade == 32)
                {
					if(progAll._instance.lvl==33 && progAll._instance.uv_item_83==2)
					{
						if(timer >= 1)
						{
							storyGo(6, 33);
							dialGo(164);
						}
					}
					else
					{
						timer=0;
					}
				}
				
				if (stade == 33)
                {
					// Stade 33 waits for dialOn to read 168, not 0.
					if(progAll._instance.dialOn==168)
					{
						storyGo(6, 34);
					}
				}
				
				if (stade == 34)
                {
					if(progAll._instance.lvl==34)
					{
						if(timer >= 1)
						{
							storyGo(6, 35);
							dialGo(171);
						}
					}
					else
					{
						timer=0;
					}
				}
			}
			
			if (story == 7)
			{
				if (stade == 1)
                {
					// cursorTimer is held at 2 until timer passes 2 s. At the switch, clip 66 gets
					// part_2 then part_1 and sound 106 plays.
					if(timer > 2)
					{	storyGo(7, 2);
					
						progAll._instance.gafGo(66, "part_2", true, false, true);
						progAll._instance.gafGo(66, "part_1", true, false, true);
						
						progAll._instance.sfxGo(106, 1, false , 0);
					}
					else
					{
						progAll._instance.cursorTimer=2;
					}
				}
				if (stade == 2)
                {
					if(timer > 3)
					{	
						storyGo(7, 3);
						dialGo(178);
					}
					else
					{
						progAll._instance.cursorTimer=2;
					}
				}
				
				if (stade == 3 && progAll._instance.dialOn==0)
                {
						storyGo(7, 4);
				}
				
				if (stade == 4)
                {
					if(progAll._instance.lvl==38)
					{
						if(timer >= 4)
						{
							progAll._instance.sfxGo(108, 1, false , 0);
							progAll._instance.gafGo(70, "part_2", true, false, true);
							storyGo(7, 5);
						}
					}
					else
					{
						timer=0;
					}
				}
				
				if (stade == 5)
                {
					if(timer >= 5)
					{
						dialGo(182);
						storyGo(7, 6);
					}
				}
				if (stade >= 6 && stade <= 7)
				{	
					// While item 85 is in state 2, shake follows timer: 0.05 from 1.1 s, 0.12 from
					// 1.5, 0.2 from 2, 0.05 from 2.5 to 7.5, and 0.01 up to 13. Outside 1.1 to 13
					// s it is not written. Otherwise timer is held at 0.
					if(progAll._instance.uv_item_85==2)			
					{
						if (timer >= 1.1f && timer < 1.5f)
						{
							progAll._instance.shake = 0.05f;
						}
						if (timer >= 1.5f && timer < 2f)
						{
							progAll._instance.shake = 0.12f;
						}
						if (timer >= 2f && timer < 2.5f)
						{
							progAll._instance.shake = 0.2f;
						}
						if (timer >= 2.5f && timer < 7.5f)
						{
							progAll._instance.shake = 0.05f;
						}
						if (timer >= 7.5f && timer <13f)
						{
							progAll._instance.shake = 0.01f;
						}

                       // Enters stade 7 by writing uv_storyStade and the local stade together
                       // instead of calling storyGo. The change check then sees no difference and
                       // timer keeps running, so the shake ramp and later cues go on. The stade 7
                       // block below also runs in this same frame.
                       if (timer >= 1.1f && timer <= 1.2f)
                       {
                           progAll._instance.boxx[71].SetActive(false);
                           progAll._instance.cursorTimer = 10f;
                           progAll._instance.uv_storyStade = 7;
                           stade = 7;
                       }

						// explosionSndGo at 2 works as a once-guard because it is set to 1 first.
						// Item 47's removal, the colour (1, 0.4, 0) on clip 70, the particle
						// objects, sound 112 and music 11 therefore happen one time.
						if (timer >= 1.1f && timer <= 2 && progAll._instance.explosionSndGo==2) 
						{
                            progAll._instance.explosionSndGo = 1;
                            progAll._instance.removeItem(47);
							
							 
                            progAll._instance.anims[70].GetComponent<GAFBakedMovieClip>().setColorAndOffset(new Color(1, 0.4f, 0), Vector4.zero);

                            progAll._instance.boxx[69].SetActive(true); 

                            progAll._instance.boxx[81].SetActive(true);
                            progAll._instance.boxx[82].SetActive(true);
                            progAll._instance.boxx[81].GetComponent<ParticleSystem>().Play();
                            progAll._instance.boxx[82].GetComponent<ParticleSystem>().Play();

                            progAll._instance.sfxGo(112, 1, false, 0);

							 progAll._instance.music=11;
						}

						// These run on every frame whose timer lies between 1.2 and 1.4 s.
						if (timer >= 1.2f && timer <= 1.4f)
						{
							progAll._instance.transitionGo(3);
							
							progAll._instance.boxx[70].SetActive(true); 
							progAll._instance.anims[72].SetActive(true);
							

						}

						// boxx[68] is hidden only if its x lies between 130 and 480 during the 2
						// to 2.1 s window.
						if (timer >= 2f && timer <= 2.1f && progAll._instance.boxx[68].transform.localPosition.x >= 130 && progAll._instance.boxx[68].transform.localPosition.x <= 480) 
						{ 
							progAll._instance.boxx[68].SetActive(false);
						}
					}
					else 
					{
						timer = 0;
					}
                }

                if (stade == 7)
                {
                    // Leaving stade 7 through storyGo resets timer and ends the shake ramp above,
                    // which runs only in stades 6 and 7.
                    if (progAll._instance.lvl == 41 && progAll._instance.menaceCooling<=0)
                    {
                        storyGo(7, 8);
                        dialGo(187);
                    }
                }


                if (stade == 8)
                {
                    if (progAll._instance.lvl == 42 && progAll._instance.cursorTimer<=0)
                    {
                        storyGo(7, 9);
                        dialGo(189);
                    }
                }
				
				 if (stade == 9)
                {
                    if (progAll._instance.lvl == 43 && progAll._instance.cursorTimer<=0)
                    {
                        storyGo(7, 10);
                        dialGo(196);
                    }
                }
				
				 if (stade == 10)
                {
                    if (progAll._instance.uv_item_89 == 2 && progAll._instance.cursorTimer<=0)
                    {
                        storyGo(7, 11);
                        dialGo(203);
                    }
                }

                if (stade == 11)
                {
                    if (progAll._instance.lvl == 44)
                    {
                        storyGo(7, 12);
                        dialGo(205);
                        progAll._instance.music = 1;
						
						// Hideout 1 becomes 2 and uv_newHideout is set to 2; other hideout values
						// are left unchanged.
						if(progAll._instance.uv_hideout==1)
						{
							progAll._instance.uv_hideout=2;
							progAll._instance.uv_newHideout=2;
						}
						
						
						
                    }
                }

                if (stade == 12 && progAll._instance.dialOn==0)
                {
					// cursorTimer at 10000 lasts through stade 13's 10 s wait. After that it is
					// zeroed, movingMcFound[58] is set to 2 and info 55 is shown.
					progAll._instance.cursorTimer=10000f;
					progAll._instance.interrBoxx[12].SetActive(true);
					storyGo(7, 13);
                }
				
				if (stade == 13 && timer>=10)
                {
					progAll._instance.cursorTimer=0;
					progAll._instance.movingMcFound[58]=2;
					progAll._instance.infoGo(55);
					storyGo(7, 14);
                }
				
				
				
			}
			
			
            // Objective text: objective picks a tx category 3 entry for the current story step. 0 clears
            // the text, and that happens whenever the player cannot act or is away from hub 9.
            objective = 0;

            // Needs act 1, pausedd 1, cursorTimer run out and hub 9. Later lines win. Story 1
            // stade 5 off level 1, story 3 stade 1, story 4 stades 1 and 6 to 9, and all of story
            // 7 show no objective.
            if (progAll._instance.act == 1 && progAll._instance.pausedd==1 && progAll._instance.cursorTimer <= 0&& progAll._instance.hub==9)
			{		
                if (story == 1 && stade == 2) objective = 1;
                if (story == 1 && stade == 4) objective = 2;
                if (story == 1 && stade == 5 && progAll._instance.lvl==1) objective = 3;
                if (story == 2 && stade >= 6 && stade <= 9) objective = 4;
                if (story == 2 && stade >= 10) objective = 5;
                if (story == 3 && stade >= 2 && stade <= 5) objective = 6;
                if (story == 3 && stade >= 6) objective = 5;
                if (story == 4 && stade >= 2 && stade <= 5) objective = 7;
                if (story == 4 && stade >= 10) objective = 8;
				if (story == 5 ) objective = 9;
				if (story == 6 ) objective = 9;

                // obMem and obBufferTimer only record the last objective chosen; the text below is
                // set from objective whatever they hold.
                if (obMem != objective && obBufferTimer > 0)
                {
                    obBufferTimer -= 1 * Time.deltaTime;
                    obMem = objective;
                    obBufferTimer = 0.1f;
                }
            }

            // Story 2 stade 7, for example, gives objective 4, shown as "[ - ] " plus tx(4, 2, 3).
            // The text is rewritten on every unpaused frame.
            if (objective != 0)
            {
                objectiveText = "[ - ] " + progAll._instance.tx(objective, 2, 3);
            }
            else
            {
                objectiveText = ""; 
            }

            obTxx.GetComponent<Text>().text = "" + objectiveText;
        }
    }
    /// <summary>
    /// Forwards to progAll.dialGo so the story blocks can start a dialogue by number.
    /// </summary>
    void dialGo(int nb)
    {
        progAll._instance.dialGo(nb);
    }
    /// <summary>
    /// Writes the new pair into progAll and zeroes timer at once, so later timer checks in the same
    /// frame see 0. On the next frame the changed pair is detected and timer is set to 0 again.
    /// </summary>
    void storyGo(int newStory, int newStade, float timerStart = 0)
    {
        progAll._instance.uv_story = newStory;
        progAll._instance.uv_storyStade = newStade;
        timer = timerStart;
    }
}
