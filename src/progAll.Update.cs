/*
 * Drives one frame of the game. It turns mouse and key input into flags, then runs the part of the
 * game picked by hub (splash, menus, play in hub 9, inventory in hub 10, results in hub 15) and
 * the scripted events picked by lvl. Every block shares fields of the partial class, and aa, bb,
 * cc, aaf, bbf, ccf, ddf, ee and aab are reused as scratch values, so each block sets them before
 * reading them. Order matters: input flags and cursorTimer are written near the top and read by
 * the tutorial, dialogue and shooting code further down. The camera pan, zoom and shake come last,
 * so they use this frame's values. keyChestGo hands a keypad digit to the next Update.
 */
using UnityEngine;

public partial class progAll : MonoBehaviour
{
	/// <summary>
	/// Unity calls this once per frame. Timers change by Time.deltaTime, but several motions
	/// (patrol walk, helicopter position, crane and camera easing, alertCooling) change by a fixed
	/// amount per frame, so those scale with frame rate.
	/// </summary>
	private void Update()
	{
		// keyPressed_Space is 2 from a press until it is consumed or the key is released, and 1
		// otherwise. The aiming block resets it to 1 when it reads it, so one press gives one
		// reload attempt.
		if (Input.GetKeyDown("space"))
		{
			keyPressed_Space = 2;
		}
		if (Input.GetKeyUp("space"))
		{
			keyPressed_Space = 1;
		}
		// Escape sends the player back from the current hub. The loop only looks for ii equal to
		// hub and breaks there, so the chain below runs once and only for hub values 1 to 30. aa
		// starts at 2 and every matching branch sets it to 1, so if switchHub changes hub, no
		// later branch fires a second switch. Example: in hub 6, escape calls switchHub(9).
		if (Input.GetKeyDown("escape"))
		{
			aa = 2;
			ii = 1;
			while (ii <= 30)
			{
				if (ii == hub)
				{
					// Hub 2 takes the escape press without switching.
					if (hub == 2 && aa == 2)
					{
						aa = 1;
					}
					if (hub == 3 && aa == 2)
					{
						aa = 1;
						switchHub(2);
					}
					if (hub == 4 && aa == 2)
					{
						aa = 1;
						switchHub(18);
					}
					if (hub == 5 && aa == 2)
					{
						aa = 1;
						switchHub(3);
					}
					if (hub == 6 && aa == 2)
					{
						aa = 1;
						switchHub(9);
					}
					if (hub == 7 && aa == 2)
					{
						aa = 1;
						switchHub(3);
					}
					if (hub == 8 && aa == 2)
					{
						aa = 1;
						switchHub(8);
					}
					if (hub == 9 && aa == 2)
					{
						aa = 1;
						switchHub(10);
					}
					if (hub == 10 && aa == 2)
					{
						aa = 1;
						switchHub(11);
					}
					if (hub == 11 && aa == 2)
					{
						aa = 1;
						switchHub(3);
					}
					if (hub == 12 && aa == 2)
					{
						aa = 1;
						switchHub(2);
					}
					if (hub == 13 && aa == 2)
					{
						aa = 1;
						switchHub(9);
					}
					if (hub == 19 && aa == 2)
					{
						aa = 1;
						switchHub(18);
					}
					// From hub 20, escape leads to hub 3 only while level 51 is loaded; otherwise
					// it does nothing.
					if (hub == 20 && aa == 2)
					{
						aa = 1;
						if (lvl == 51)
						{
							switchHub(3);
						}
					}
					if (hub == 21 && aa == 2)
					{
						aa = 1;
						switchHub(3);
					}
					break;
				}
				ii++;
			}
		}
		// Debug stepping, active only when testing is 2. Releasing 1 or 2 loads the previous or
		// next level and plays transition 1.
		if (testing == 2)
		{
			if (Input.GetKeyUp("1"))
			{
				switchLvl(lvl - 1);
				transitionGo(1);
			}
			if (Input.GetKeyUp("2"))
			{
				switchLvl(lvl + 1);
				transitionGo(1);
			}
		}
		// pressed is 2 from the frame the left button goes down until the frame it goes up, then
		// 1. Later blocks read 2 as "held".
		if (Input.GetMouseButtonDown(0))
		{
			pressed = 2;
		}
		if (Input.GetMouseButtonUp(0))
		{
			pressed = 1;
		}
		// The cursor object follows the pointer in world space on the camera's near clip plane.
		// Hub 10 hover, the scope levels and camera following read its position.
		Vector3 mousePosition = Input.mousePosition;
		mousePosition.z = Camera.main.nearClipPlane;
		cursor.transform.position = Camera.main.ScreenToWorldPoint(mousePosition);
		// cursorTimer is an input lockout: shooting needs it at or under 0.5, and tutorial 1 and
		// interrBoxx[13] need it at 0. While act is 0 or a dialogue is open, it is held at no less
		// than 0.1, so input returns 0.1 s after they end.
		if ((act == 0 || dialOn != 0f) && cursorTimer < 0.1f)
		{
			cursorTimer = 0.1f;
		}
		if (cursorTimer > 0f)
		{
			cursorTimer -= 1f * Time.deltaTime;
		}
		aab = true;
		if (hub == 9 && povOn && menaceCooling > 0f)
		{
			aab = false;
		}
		if (cursorTimer > 0f)
		{
			aab = false;
		}
		if (hub == 15 && resultStade >= 9)
		{
			cursorTimer = 0f;
			aab = true;
		}
		aab = false;
		boxx[78].SetActive(aab);
		// Set every frame: 1 in hubs 9 and 15, 2 elsewhere. Energy regeneration, dialogue timing,
		// aiming, threat cooling and camera shake run only when it is 1.
		if (hub == 9 || hub == 15)
		{
			pausedd = 1;
		}
		else
		{
			pausedd = 2;
		}
		// uv_timer grows in every hub; the results screen copies it as the elapsed time.
		uv_timer += 1f * Time.deltaTime;
		if (generalCheckTimer > 0f)
		{
			generalCheckTimer -= 1f * Time.deltaTime;
		}
		else
		{
			generalCheckTimer = 1f;
		}
		// Calls achivsCheck about once per second. The countdown only runs while the timer is
		// already positive, so at 0 or below it stays stopped here.
		if (regularCheckTimer > 0f)
		{
			regularCheckTimer -= 1f * Time.deltaTime;
			if (regularCheckTimer <= 0f)
			{
				regularCheckTimer = 1f;
				achivsCheck();
			}
		}
		// The overlay interrBoxx[0] is hidden during any cutscene. Checking activeSelf first
		// avoids calling SetActive every frame; the same pattern repeats below.
		aab = true;
		if (cutscene != 0)
		{
			aab = false;
		}
		if (interrBoxx[0].activeSelf != aab)
		{
			interrBoxx[0].SetActive(aab);
		}
		aab = false;
		// mobileBoxx[3] shows only while aiming in hub 9.
		if (hub == 9 && povOn)
		{
			aab = true;
		}
		if (mobileBoxx[3].activeSelf != aab)
		{
			mobileBoxx[3].SetActive(aab);
		}
		// In hub 2, level 51 is forced every frame until lvl matches.
		if (hub == 2 && lvl != 51)
		{
			switchLvl(51);
		}
		// achivOnTimer times the popup interrBoxx[60], which is hidden when the timer runs out.
		// Nothing here counts it down in hubs 1 to 3.
		if (hub >= 4)
		{
			if (achivOnTimer > 0f)
			{
				achivOnTimer -= 1f * Time.deltaTime;
			}
			else if (interrBoxx[60].activeSelf)
			{
				interrBoxx[60].SetActive(false);
			}
		}
		// Splash sequence in hub 1, stepped by splashStade. Stade 0 waits 0.5 s, logs "Game
		// Starts" and goes to 1. Stade 1 shows the consent panel and waits for uv_gdpr to be 2.
		// Stade 99 moves to hub 2.
		if (hub == 1)
		{
			splashTimer += 1f * Time.deltaTime;
			if (splashStade == 0f && splashTimer >= 0.5f)
			{
				statsGo("Game Starts");
				splashStade = 1f;
				splashTimer = 0f;
			}
			if (splashStade == 1f)
			{
				// splashTimer was reset to 0 on entering stade 1, so this branch runs on the first
				// frame only. Raising the timer to 0.2 stops the panel being shown again and
				// PlayerPrefs being read again each frame.
				if (splashTimer < 0.2f)
				{
					splashTimer = 0.2f;
					interrBoxx[67].SetActive(true);
					if (PlayerPrefs.HasKey("uv_gdpr"))
					{
						uv_gdpr = PlayerPrefs.GetInt("uv_gdpr");
					}
				}
				// A stored uv_gdpr of 2 passes straight through on the first frame of stade 1. The
				// value is written back to PlayerPrefs, and stade 99 switches the hub in this same
				// Update.
				if (uv_gdpr == 2)
				{
					PlayerPrefs.SetInt("uv_gdpr", uv_gdpr);
					interrBoxx[67].SetActive(false);
					splashStade = 99f;
					splashTimer = 0f;
				}
			}
			if (splashStade == 99f)
			{
				switchHub(2);
			}
		}
		// Hub 9 is active play: hidden-item banner, hint box, tutorials, shooting range and aiming
		// indicators.
		if (hub == 9)
		{
			// While hiddenItemTimer is above 4, the banner interrBoxx[59] is pinned at the origin
			// and its text refreshed. Below 4 it slides down 19.8 units per second, and it is
			// hidden when the timer ends. Example: a timer of 5 shows the banner still for 1 s,
			// then it moves about 79 units over 4 s.
			if (hiddenItemTimer > 0f)
			{
				hiddenItemTimer -= 1f * Time.deltaTime;
				if (hiddenItemTimer > 4f)
				{
					interrBoxx[59].SetActive(true);
					interrBoxx[59].transform.localPosition = new Vector3(0f, 0f, 0f);
					interrBoxx[58].GetComponent<UnityEngine.UI.Text>().text = string.Empty + hiddenCompletion(uv_story, 1);
				}
				interrBoxx[59].transform.localPosition += new Vector3(0f, -19.800001f * Time.deltaTime, 0f);
			}
			else if (interrBoxx[59].activeSelf)
			{
				interrBoxx[59].SetActive(false);
			}
			// interrBoxx[13] appears only once the cursor lockout has ended.
			if (cursorTimer > 0f)
			{
				aab = false;
			}
			else
			{
				aab = true;
			}
			if (interrBoxx[13].activeSelf != aab)
			{
				interrBoxx[13].SetActive(aab);
			}
			// aa chooses the one tutorial box to show this frame, 0 for none. Each test requires
			// aa to still be 0, so the first match in the order 1, 2, 6, 3, 4, 5 wins.
			aa = 0;
			if (uv_tuto_1 == 1 && cursorTimer <= 0f && act == 1 && lvl == 1 && aa == 0)
			{
				aa = 1;
			}
			// Tutorial 2 points interrBoxx[40] at a target. Step 1 uses a spot scaled by zoomed
			// and offset by the pan, so the arrow moves with the scene. Step 3 uses a fixed screen
			// spot rotated 135 degrees. obOn 2 overrides both.
			if (uv_tuto_2 != 2 && act == 1 && uv_storyStade >= 4 && uv_item_2 <= 2 && lvl == 1 && aa == 0)
			{
				aa = 2;
				if (uv_tuto_2 == 1)
				{
					interrBoxx[40].transform.localPosition = new Vector3(508f * zoomed + cntSx, 35f * zoomed + cntSy, 0f);
					interrBoxx[40].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
				}
				if (uv_tuto_2 == 3)
				{
					interrBoxx[40].transform.localPosition = new Vector3(550f + resAdjustX, 280f + resAdjustY, 0f);
					interrBoxx[40].transform.rotation = Quaternion.Euler(0f, 0f, 135f);
				}
				if (obOn == 2)
				{
					interrBoxx[40].transform.localPosition = new Vector3(-425f * zoomed + cntSx, 52f * zoomed + cntSy, 0f);
					interrBoxx[40].transform.rotation = Quaternion.Euler(0f, 0f, 0f);
				}
			}
			if (uv_tuto_6 == 1 && aa == 0)
			{
				if (lvl == 3 && act == 1)
				{
					aa = 6;
				}
				if (lvl == 4 && act == 1 && uv_storyStade == 8)
				{
					aa = 6;
				}
			}
			if (uv_tuto_3 == 1 && act == 1 && uv_storyStade >= 5 && lvl <= 2 && aa == 0)
			{
				aa = 3;
			}
			if (uv_tuto_4 == 1 && lvl == 3 && aa == 0)
			{
				aa = 4;
			}
			uv_tuto_5 = 1;
			if (uv_tuto_5 == 1 && povOn && reloading == 1 && ammo <= 0 && aa == 0)
			{
				aa = 5;
			}
			// Activates tutoBoxx[aa - 1] and deactivates every other entry; with aa 0 all are
			// hidden. Example: aa 3 turns on index 2.
			ii = 0;
			while (ii < tutoBoxx.Length)
			{
				aab = false;
				if (ii + 1 == aa)
				{
					aab = true;
				}
				if (tutoBoxx[ii].activeSelf != aab)
				{
					tutoBoxx[ii].SetActive(aab);
				}
				ii++;
			}
			// These completion checks run after the visibility loop. A box finished this frame is
			// turned off again right after being shown.
			// The player's press answers tutorial 1 and moves story 1 on from stade 2.
			if (aa == 1 && pressed == 2)
			{
				uv_storyStade = 3;
			}
			// Storing 2 ends tutorial 1 for good, because its selection test needs uv_tuto_1 to
			// equal 1.
			if (aa == 1 && uv_storyStade >= 3)
			{
				uv_tuto_1 = 2;
				tutoBoxx[aa - 1].SetActive(false);
			}
			// Tutorial 2 moves from step 1 to step 3 once uv_item_2 reaches 2, which moves the
			// arrow on the next frame. It finishes at story stade 5.
			if (aa == 2)
			{
				if (uv_tuto_2 == 1 && uv_item_2 == 2)
				{
					uv_tuto_2 = 3;
				}
				if (uv_storyStade >= 5)
				{
					uv_tuto_2 = 2;
					tutoBoxx[aa - 1].SetActive(false);
				}
			}
			if (aa == 3 && lvl == 2)
			{
				uv_tuto_3 = 2;
				tutoBoxx[aa - 1].SetActive(false);
			}
			// cooling becomes positive right after a shot or during a reload, and that completes
			// tutorial 4.
			if (aa == 4 && cooling > 0f)
			{
				uv_tuto_4 = 2;
				tutoBoxx[aa - 1].SetActive(false);
			}
			// Tutorial 5 stores no completion. It is hidden while reloading is 2 and can be picked
			// again on the next frame.
			if (aa == 5 && reloading == 2)
			{
				tutoBoxx[aa - 1].SetActive(false);
			}
			// Tutorial 6 completes once both camera pan offsets are non-zero, that is, after the
			// view has moved on both axes.
			if (aa == 6 && cntSx != 0f && cntSy != 0f)
			{
				uv_tuto_6 = 2;
				tutoBoxx[aa - 1].SetActive(false);
			}
			if (interrBoxx[42].activeSelf != povOn)
			{
				interrBoxx[42].SetActive(povOn);
			}
			// Shooting range on levels 49 and 50, stepped by shootingRangeStade: 1 countdown, 2
			// timed round, 3 pause then rank, 4 show the rank then leave.
			if (lvl == 49 || lvl == 50)
			{
				// During the countdown, cooling is pinned at 0.15 so no shot can fire, and the
				// accuracy counters are zeroed. The label shows whole seconds left. Each change of
				// that whole number plays a tick, and the step to 0 or below plays sound 8 and
				// starts the round with the spawn and hit counts cleared. Example: at 3.4 s the
				// label reads 3, and it ticks when the timer drops below 3.
				if (shootingRangeStade == 1f)
				{
					cooling = 0.15f;
					shootingRangeTimer -= 1f * Time.deltaTime;
					interrBoxx[54].GetComponent<UnityEngine.UI.Text>().text = string.Empty + Mathf.Floor(shootingRangeTimer);
					uv_accuracyHits = 0f;
					uv_accuracyShots = 0f;
					if (shootingRangeTimerMem != Mathf.Floor(shootingRangeTimer))
					{
						shootingRangeTimerMem = Mathf.Floor(shootingRangeTimer);
						if (shootingRangeTimerMem > 0f)
						{
							sfxGo(138);
						}
						else
						{
							sfxGo(8);
						}
					}
					if (shootingRangeTimerMem <= 0f)
					{
						shootingRangeStade = 2f;
						shootingRangeTimer = 0f;
						transitionGo(3);
						interrBoxx[52].SetActive(false);
						shootingRangeSpawned = 0;
						shootingRangeHited = 0;
					}
				}
				// The round lasts 40 s, counted up from 0. Stade 3 then starts with a 3 s pause, a
				// 20 s cursor lockout and interrBoxx[51] hidden.
				if (shootingRangeStade == 2f)
				{
					shootingRangeTimer += 1f * Time.deltaTime;
					if (shootingRangeTimer >= 40f)
					{
						shootingRangeStade = 3f;
						shootingRangeTimer = 3f;
						transitionGo(4);
						cursorTimer = 20f;
						sfxGo(140);
						interrBoxx[51].SetActive(false);
					}
				}
				if (shootingRangeStade == 3f)
				{
					shootingRangeTimer -= 1f * Time.deltaTime;
					if (shootingRangeTimer <= 0f)
					{
						shootingRangeStade++;
						shootingRangeTimer = 4f;
						interrBoxx[55].SetActive(true);
						interrBoxx[55].GetComponent<UnityEngine.UI.Text>().text = tx(52, 2);
						interrBoxx[56].SetActive(true);
						// Raising both counts to at least 1 keeps the division off zero. The hit
						// percentage picks a rank from 6 (under 30%) to 1 (90 to 100%); lower is
						// better. Example: 17 hits of 20 targets gives 85, rank 2, shown as B.
						// With nothing spawned and nothing hit, the result is 100 and rank 1.
						if (shootingRangeSpawned <= 0)
						{
							shootingRangeSpawned = 1;
						}
						if (shootingRangeHited <= 0)
						{
							shootingRangeHited = 1;
						}
						aa = (int)Mathf.Round(shootingRangeHited * 100 / shootingRangeSpawned);
						if (aa >= 0 && aa < 30)
						{
							bb = 6;
						}
						if (aa >= 30 && aa < 60)
						{
							bb = 5;
						}
						if (aa >= 60 && aa < 70)
						{
							bb = 4;
						}
						if (aa >= 70 && aa < 80)
						{
							bb = 3;
						}
						if (aa >= 80 && aa < 90)
						{
							bb = 2;
						}
						if (aa >= 90 && aa <= 100)
						{
							bb = 1;
						}
						uv_hideoutRank = bb;
						if (uv_hideoutRank == 0)
						{
							ee = "NONE";
						}
						if (uv_hideoutRank == 6)
						{
							ee = "F";
						}
						if (uv_hideoutRank == 5)
						{
							ee = "E";
						}
						if (uv_hideoutRank == 4)
						{
							ee = "D";
						}
						if (uv_hideoutRank == 3)
						{
							ee = "C";
						}
						if (uv_hideoutRank == 2)
						{
							ee = "B";
						}
						if (uv_hideoutRank == 1)
						{
							ee = "A";
						}
						// Keeps the best range rank per weapon. A smaller number replaces the
						// stored one, and a stored 0 counts as no rank yet. saveGo then stores it.
						if (uv_weapon == 1)
						{
							if (uv_hideoutRank < uv_hideoutRank_1 || uv_hideoutRank_1 == 0f)
							{
								uv_hideoutRank_1 = uv_hideoutRank;
							}
						}
						if (uv_weapon == 2)
						{
							if (uv_hideoutRank < uv_hideoutRank_2 || uv_hideoutRank_2 == 0f)
							{
								uv_hideoutRank_2 = uv_hideoutRank;
							}
						}
						if (uv_weapon == 3)
						{
							if (uv_hideoutRank < uv_hideoutRank_3 || uv_hideoutRank_3 == 0f)
							{
								uv_hideoutRank_3 = uv_hideoutRank;
							}
						}
						saveGo();
						interrBoxx[56].GetComponent<UnityEngine.UI.Text>().text = "[ " + ee + " ]";
						sfxGo(8);
						transitionGo(3);
						interrBoxx[57].SetActive(true);
						shootingRangeRank = 0f;
					}
				}
				// The rank stays on screen for 4 s. The player then returns to level 48 in hub 9
				// with a 1 s cursor lockout.
				if (shootingRangeStade == 4f)
				{
					shootingRangeTimer -= 1f * Time.deltaTime;
					if (shootingRangeTimer <= 0f)
					{
						shootingRangeStade = 0f;
						cursorTimer = 1f;
						switchLvl(48);
						switchHub(9);
					}
				}
			}
			// mobileBoxx[2] mirrors povOn in hub 9.
			aab = povOn;
			if (mobileBoxx[2].activeSelf != aab)
			{
				mobileBoxx[2].SetActive(aab);
			}
		}
		// Inventory hover in hub 10. Of the 12 slot boxes interrBoxx[15] to interrBoxx[26], the
		// one nearest the cursor within 50 units is picked. Its slot number is aa minus 14, and
		// that slot's item id selects the label through tx. Example: the cursor 30 units from box
		// 17 and 40 from box 18 picks box 17, slot 3, uv_slot_3. With no box in range the label is
		// cleared.
		if (hub == 10)
		{
			aa = 0;
			ddf = 10000f;
			ii = 1;
			while (ii <= 12)
			{
				bb = ii + 14;
				aaf = cursor.transform.localPosition.x - interrBoxx[bb].transform.localPosition.x;
				bbf = cursor.transform.localPosition.y - interrBoxx[bb].transform.localPosition.y;
				ccf = Mathf.Sqrt(Mathf.Pow(aaf, 2f) + Mathf.Pow(bbf, 2f));
				if (ccf < 50f && ccf < ddf)
				{
					aa = bb;
					ddf = ccf;
				}
				ii++;
			}
			if (aa == 0)
			{
				ee = string.Empty;
			}
			else
			{
				aa -= 14;
				if (aa == 1)
				{
					cc = uv_slot_1;
				}
				if (aa == 2)
				{
					cc = uv_slot_2;
				}
				if (aa == 3)
				{
					cc = uv_slot_3;
				}
				if (aa == 4)
				{
					cc = uv_slot_4;
				}
				if (aa == 5)
				{
					cc = uv_slot_5;
				}
				if (aa == 6)
				{
					cc = uv_slot_6;
				}
				if (aa == 7)
				{
					cc = uv_slot_7;
				}
				if (aa == 8)
				{
					cc = uv_slot_8;
				}
				if (aa == 9)
				{
					cc = uv_slot_9;
				}
				if (aa == 10)
				{
					cc = uv_slot_10;
				}
				if (aa == 11)
				{
					cc = uv_slot_11;
				}
				if (aa == 12)
				{
					cc = uv_slot_12;
				}
				ee = tx(cc, 2, 6);
			}
			interrBoxx[14].GetComponent<UnityEngine.UI.Text>().text = string.Empty + ee;
		}
		// Results screen in hub 15, stepped by resultStade 0 to 9 and paced by resultTimer. Each
		// step reveals one row with a counting animation.
		if (hub == 15)
		{
			resultTimer += 1f * Time.deltaTime;
			// Stade 0 passes to 1 only on an early frame, and stade 1 then runs in the same Update
			// to take a snapshot of the run.
			if (resultStade == 0 && resultTimer < 1.2f)
			{
				resultStade = 1;
				resultTimer = 0f;
			}
			// Takes the time from uv_timer. Accuracy is the rounded hit percentage plus 15, capped
			// at 100; with no shots it counts as 1 of 1, so 100. Example: 12 hits of 20 shots
			// gives 60, then 75. cursorTimer 12 blocks input during the count-up until stade 8
			// clears it. int.Parse throws if hiddenCompletion returns non-numeric text.
			if (resultStade == 1)
			{
				resultStade = 2;
				cursorTimer = 12f;
				resultSt_timer = uv_timer;
				if (uv_accuracyShots == 0f)
				{
					uv_accuracyShots = 1f;
					uv_accuracyHits = 1f;
				}
				resultSt_accuracy = Mathf.Round(uv_accuracyHits * 100f / uv_accuracyShots);
				resultSt_accuracy += 15f;
				if (resultSt_accuracy > 100f)
				{
					resultSt_accuracy = 100f;
				}
				ee = hiddenCompletion(uv_story, 3);
				resultSt_hidden = int.Parse(ee);
				resultSt_timerB = 0f;
				resultSt_accuracyB = 0f;
				resultSt_hiddenB = 0f;
				resultSt_hiddenMax = 9f;
				anims[85].SetActive(true);
				anims[86].SetActive(true);
				anims[87].SetActive(true);
				gafGo(85, "part_1", true);
				gafGo(86, "part_1", true);
				gafGo(87, "part_1", true);
			}
			if (resultStade == 2 && resultTimer > 0.5f)
			{
				resultTimer = 0f;
				resultStade++;
				interrBoxx[1].SetActive(true);
				interrBoxx[4].SetActive(true);
				interrBoxx[7].SetActive(true);
				gafGo(85, "part_2", true);
				interrBoxx[4].GetComponent<UnityEngine.UI.Text>().text = string.Empty + tx(3, 2);
				interrBoxx[7].GetComponent<UnityEngine.UI.Text>().text = timerSeqGo(0f);
			}
			// Every 0.05 s the shown time moves 15% of the remaining gap toward the final time. A
			// shake and sound play each time its whole part changes, and it snaps to the final
			// value once within 10. Example: counting toward 300 shows 0, 45, 83.25 and so on.
			// Setting resultTimer to -2 on the next step gives about a 2 s pause.
			if (resultStade == 3 && resultTimer >= 0.05f)
			{
				resultTimer = 0f;
				if (resultSt_timerB < resultSt_timer)
				{
					aa = (int)resultSt_timerB;
					resultSt_timerB += (resultSt_timer - resultSt_timerB) * 0.15f;
					if ((int)resultSt_timerB != aa)
					{
						shake = 0.05f;
						sfxGo(143);
					}
					if (resultSt_timerB > resultSt_timer - 10f)
					{
						resultSt_timerB = resultSt_timer;
					}
					interrBoxx[7].GetComponent<UnityEngine.UI.Text>().text = timerSeqGo(resultSt_timerB);
				}
				else
				{
					resultTimer = -2f;
					resultStade++;
					interrBoxx[2].SetActive(true);
					interrBoxx[5].SetActive(true);
					interrBoxx[8].SetActive(true);
					gafGo(86, "part_2", true);
					interrBoxx[5].GetComponent<UnityEngine.UI.Text>().text = string.Empty + tx(4, 2);
					// Chapters 1, 3, 5 and 7 show accuracy counting up from 0%. Other chapters
					// show a bracketed text and set the shown value to the final one, so stade 4
					// moves on at once.
					aa = 1;
					if (uv_story == 1)
					{
						aa = 2;
					}
					if (uv_story == 3)
					{
						aa = 2;
					}
					if (uv_story == 5)
					{
						aa = 2;
					}
					if (uv_story == 7)
					{
						aa = 2;
					}
					if (aa == 1)
					{
						resultSt_accuracyB = resultSt_accuracy;
						interrBoxx[8].GetComponent<UnityEngine.UI.Text>().text = "[" + tx(60, 2) + "]";
					}
					else
					{
						interrBoxx[8].GetComponent<UnityEngine.UI.Text>().text = "0%";
					}
				}
			}
			// Accuracy counts up the same way and snaps when within 0.5. The display format is
			// chosen again by chapter.
			if (resultStade == 4 && resultTimer >= 0.05f)
			{
				resultTimer = 0f;
				if (resultSt_accuracyB < resultSt_accuracy)
				{
					aa = (int)Mathf.Floor(resultSt_accuracyB);
					resultSt_accuracyB += (resultSt_accuracy - resultSt_accuracyB) * 0.15f;
					if ((int)Mathf.Floor(resultSt_accuracyB) != aa)
					{
						shake = 0.05f;
						sfxGo(143);
					}
					if (resultSt_accuracyB > resultSt_accuracy - 0.5f)
					{
						resultSt_accuracyB = resultSt_accuracy;
					}
					aa = 1;
					if (uv_story == 1)
					{
						aa = 2;
					}
					if (uv_story == 3)
					{
						aa = 2;
					}
					if (uv_story == 5)
					{
						aa = 2;
					}
					if (uv_story == 7)
					{
						aa = 2;
					}
					if (aa == 1)
					{
						resultSt_accuracyB = resultSt_accuracy;
						interrBoxx[8].GetComponent<UnityEngine.UI.Text>().text = "[" + tx(60, 2) + "]";
					}
					else
					{
						interrBoxx[8].GetComponent<UnityEngine.UI.Text>().text = string.Concat(Mathf.Floor(resultSt_accuracyB), "%");
					}
				}
				else
				{
					resultTimer = -2f;
					resultStade++;
					interrBoxx[3].SetActive(true);
					interrBoxx[6].SetActive(true);
					interrBoxx[9].SetActive(true);
					gafGo(87, "part_2", true);
					interrBoxx[6].GetComponent<UnityEngine.UI.Text>().text = string.Empty + tx(5, 2);
					interrBoxx[9].GetComponent<UnityEngine.UI.Text>().text = "0/" + hiddenCompletion(uv_story, 4);
				}
			}
			// resultTimer also gets the hub-wide increment above, so here it advances twice per
			// frame and each 0.5 step takes about 0.25 s. Each step adds one hidden item to the
			// count shown against the total, with a shake and sound. Stade 6 starts when the count
			// is reached.
			if (resultStade == 5)
			{
				if (resultTimer < 0.5f)
				{
					resultTimer += 1f * Time.deltaTime;
				}
				else
				{
					resultTimer = 0f;
					if (resultSt_hiddenB < resultSt_hidden)
					{
						resultSt_hiddenB++;
						shake = 0.08f;
						sfxGo(143);
						if (resultSt_hiddenB > resultSt_hidden)
						{
							resultSt_hiddenB = resultSt_hidden;
						}
						interrBoxx[9].GetComponent<UnityEngine.UI.Text>().text = string.Concat(resultSt_hiddenB, "/", hiddenCompletion(uv_story, 4));
					}
					else
					{
						resultTimer = 0f;
						resultStade++;
					}
				}
			}
			// After 2 s a label appears ahead of the rank.
			if (resultStade == 6 && resultTimer >= 2f)
			{
				sfxGo(143);
				shake = 0.08f;
				interrBoxx[37].SetActive(true);
				interrBoxx[37].GetComponent<UnityEngine.UI.Text>().text = tx(52, 2);
				resultTimer = 0f;
				resultStade++;
			}
			// Chapter rank. Time scores 100 at or under the par rankTimer[uv_story - 1] and loses
			// one point per percent over it; par 600 and time 750 give 100 - 150 x 100 / 600 = 75.
			// Hidden items score their percentage. Chapters 1, 3, 5 and 7 average time, accuracy
			// and hidden; other chapters average time and hidden. The average maps to 1 (under 30)
			// up to 4 (90 to 100), higher being better, and only a higher rank replaces the stored
			// one.
			if (resultStade == 7 && resultTimer >= 0.5f)
			{
				if (resultSt_timer <= rankTimer[uv_story - 1])
				{
					aaf = 100f;
				}
				else
				{
					aaf = 100f - (resultSt_timer - rankTimer[uv_story - 1]) * 100f / rankTimer[uv_story - 1];
				}
				bbf = resultSt_accuracyB;
				ccf = resultSt_hiddenB * 100f / int.Parse(hiddenCompletion(uv_story, 4));
				if (aaf < 0f)
				{
					aaf = 0f;
				}
				if (bbf < 0f)
				{
					bbf = 0f;
				}
				if (ccf < 0f)
				{
					ccf = 0f;
				}
				if (aaf > 100f)
				{
					aaf = 100f;
				}
				if (bbf > 100f)
				{
					bbf = 100f;
				}
				if (ccf > 100f)
				{
					ccf = 100f;
				}
				if (uv_story == 1 || uv_story == 3 || uv_story == 5 || uv_story == 7)
				{
					ddf = (aaf + bbf + ccf) / 3f;
				}
				else
				{
					ddf = (aaf + ccf) / 2f;
				}
				if (ddf >= 0f && ddf < 30f)
				{
					aa = 1;
				}
				if (ddf >= 30f && ddf < 60f)
				{
					aa = 2;
				}
				if (ddf >= 60f && ddf < 90f)
				{
					aa = 3;
				}
				if (ddf >= 90f && ddf <= 100f)
				{
					aa = 4;
				}
				resultRank = aa;
				if (uv_story == 1 && aa > uv_chapRank_1)
				{
					uv_chapRank_1 = aa;
				}
				if (uv_story == 2 && aa > uv_chapRank_2)
				{
					uv_chapRank_2 = aa;
				}
				if (uv_story == 3 && aa > uv_chapRank_3)
				{
					uv_chapRank_3 = aa;
				}
				if (uv_story == 4 && aa > uv_chapRank_4)
				{
					uv_chapRank_4 = aa;
				}
				if (uv_story == 5 && aa > uv_chapRank_5)
				{
					uv_chapRank_5 = aa;
				}
				if (uv_story == 6 && aa > uv_chapRank_6)
				{
					uv_chapRank_6 = aa;
				}
				if (uv_story == 7 && aa > uv_chapRank_7)
				{
					uv_chapRank_7 = aa;
				}
				interrBoxx[38].SetActive(true);
				// The rank text is looked up at index 47 plus the rank, so ranks 1 to 4 use texts
				// 48 to 51.
				interrBoxx[38].GetComponent<UnityEngine.UI.Text>().text = tx(47 + resultRank, 2);
				shake = 0.1f;
				transitionGo(3);
				sfxGo(142);
				resultTimer = 0f;
				resultStade++;
			}
			// After 2 more seconds, input is freed and the chapter's best time (lowest, with 0 or
			// below meaning none stored) and best accuracy (highest, bonus included) are kept. The
			// next chapter is unlocked by setting its flag to 2, and everything is saved. Chapter
			// 7 gives 8, which matches no flag.
			if (resultStade == 8 && resultTimer >= 2f)
			{
				cursorTimer = 0f;
				sfxGo(139);
				interrBoxx[39].SetActive(true);
				if (uv_story == 1)
				{
					if (resultSt_timer < uv_chapTimer_1 || uv_chapTimer_1 <= 0f)
					{
						uv_chapTimer_1 = resultSt_timer;
					}
					if (resultSt_accuracy > uv_chapAccuracy_1)
					{
						uv_chapAccuracy_1 = resultSt_accuracy;
					}
				}
				if (uv_story == 2)
				{
					if (resultSt_timer < uv_chapTimer_2 || uv_chapTimer_2 <= 0f)
					{
						uv_chapTimer_2 = resultSt_timer;
					}
					if (resultSt_accuracy > uv_chapAccuracy_2)
					{
						uv_chapAccuracy_2 = resultSt_accuracy;
					}
				}
				if (uv_story == 3)
				{
					if (resultSt_timer < uv_chapTimer_3 || uv_chapTimer_3 <= 0f)
					{
						uv_chapTimer_3 = resultSt_timer;
					}
					if (resultSt_accuracy > uv_chapAccuracy_3)
					{
						uv_chapAccuracy_3 = resultSt_accuracy;
					}
				}
				if (uv_story == 4)
				{
					if (resultSt_timer < uv_chapTimer_4 || uv_chapTimer_4 <= 0f)
					{
						uv_chapTimer_4 = resultSt_timer;
					}
					if (resultSt_accuracy > uv_chapAccuracy_4)
					{
						uv_chapAccuracy_4 = resultSt_accuracy;
					}
				}
				if (uv_story == 5)
				{
					if (resultSt_timer < uv_chapTimer_5 || uv_chapTimer_5 <= 0f)
					{
						uv_chapTimer_5 = resultSt_timer;
					}
					if (resultSt_accuracy > uv_chapAccuracy_5)
					{
						uv_chapAccuracy_5 = resultSt_accuracy;
					}
				}
				if (uv_story == 6)
				{
					if (resultSt_timer < uv_chapTimer_6 || uv_chapTimer_6 <= 0f)
					{
						uv_chapTimer_6 = resultSt_timer;
					}
					if (resultSt_accuracy > uv_chapAccuracy_6)
					{
						uv_chapAccuracy_6 = resultSt_accuracy;
					}
				}
				if (uv_story == 7)
				{
					if (resultSt_timer < uv_chapTimer_7 || uv_chapTimer_7 <= 0f)
					{
						uv_chapTimer_7 = resultSt_timer;
					}
					if (resultSt_accuracy > uv_chapAccuracy_7)
					{
						uv_chapAccuracy_7 = resultSt_accuracy;
					}
				}
				aa = uv_story + 1;
				if (aa == 1)
				{
					uv_chapterUnlock_1 = 2;
				}
				if (aa == 2)
				{
					uv_chapterUnlock_2 = 2;
				}
				if (aa == 3)
				{
					uv_chapterUnlock_3 = 2;
				}
				if (aa == 4)
				{
					uv_chapterUnlock_4 = 2;
				}
				if (aa == 5)
				{
					uv_chapterUnlock_5 = 2;
				}
				if (aa == 6)
				{
					uv_chapterUnlock_6 = 2;
				}
				if (aa == 7)
				{
					uv_chapterUnlock_7 = 2;
				}
				saveGo();
				resultTimer = 0f;
				resultStade++;
			}
			// The last stade keeps the cursor free while the results stay on screen.
			if (resultStade == 9)
			{
				cursorTimer = 0f;
			}
		}
		// Energy regenerates at 25 per second up to 100 once energyCooling has run out, and only
		// while pausedd is 1. bloodAlpha maps missing energy to 0 to 195: energy 60 gives 40 x 195
		// / 100 = 78. At 0 energy the overlay is fully opaque.
		if (energy > 0f)
		{
			if (pausedd == 1)
			{
				if (energyCooling > 0f)
				{
					energyCooling -= 1f * Time.deltaTime;
				}
				else
				{
					if (energy < 100f)
					{
						energy += 25f * Time.deltaTime;
					}
					if (energy > 100f)
					{
						energy = 100f;
					}
				}
				bloodAlpha = (byte)Mathf.Round((100f - energy) * 195f / 100f);
			}
		}
		else
		{
			bloodAlpha = byte.MaxValue;
		}
		// The blood overlay is hidden outside hub 9. Hub 12 instead refills energy and shows the
		// overlay at 175.
		if (hub != 9)
		{
			bloodAlpha = 0;
		}
		if (hub == 12)
		{
			energy = 100f;
			bloodAlpha = 175;
		}
		if (bloodFace.GetComponent<SpriteRenderer>().color.a != bloodAlpha)
		{
			bloodFace.GetComponent<SpriteRenderer>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, bloodAlpha);
			// The overlay's scale shrinks as it becomes more opaque: alpha 0 gives 1.5 and alpha
			// 255 gives 1.0.
			aaf = (255f - bloodAlpha) * 0.5f / 255f + 1f;
			bloodFace.transform.localScale = new Vector2(aaf, aaf);
		}
		// Three hit indicators, interrBoxx[30] to interrBoxx[32], in hub 9. Each is fully opaque
		// while its hitedCurveTimer runs, then fades at 255 per second, taking about one second to
		// clear. Outside hub 9 they are deactivated.
		ii = 0;
		while (ii <= 2)
		{
			aa = ii + 30;
			if (hub == 9)
			{
				if (!interrBoxx[aa].activeSelf)
				{
					interrBoxx[aa].SetActive(true);
				}
				if (hitedCurveTimer[ii] > 0f)
				{
					hitedCurveTimer[ii] -= 1f * Time.deltaTime;
					hitedCurveAlpha[ii] = 255f;
				}
				else if (hitedCurveAlpha[ii] > 0f)
				{
					hitedCurveAlpha[ii] -= 255f * Time.deltaTime;
				}
				if (hitedCurveAlpha[ii] < 0f)
				{
					hitedCurveAlpha[ii] = 0f;
				}
				interrBoxx[aa].GetComponent<SpriteRenderer>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, (byte)hitedCurveAlpha[ii]);
			}
			else if (interrBoxx[aa].activeSelf)
			{
				interrBoxx[aa].SetActive(false);
			}
			ii++;
		}
		// A cutscene keeps the cursor lockout at 1 s or more.
		if (cutscene != 0 && cursorTimer < 1f)
		{
			cursorTimer = 1f;
		}
		// On any change of cutscene, all cutscene objects are hidden. A non-zero cutscene is then
		// shown, its clip restarted at frame 1, and the current level object hidden. Ending a
		// cutscene by setting it to 0 passes through here on the next frame.
		if (cutscenePrev != cutscene)
		{
			cutscenePrev = cutscene;
			bloodAlpha = 0;
			ii = 1;
			while (ii <= cutscenes.Length)
			{
				if (cutscenes[ii - 1].activeSelf)
				{
					cutscenes[ii - 1].SetActive(false);
				}
				ii++;
			}
			if (cutscene != 0)
			{
				cutscenes[cutscene - 1].SetActive(true);
				cutscenesGaf[cutscene - 1].GetComponent<GAF.Core.GAFBakedMovieClip>().gotoAndPlay(1u);
				lvls[lvl - 1].SetActive(false);
			}
		}
		// Reads the cutscene clip's frame each Update: bb is a dialogue to start, cc 2 marks the
		// end, and dd is a level to load at the end. Frame numbers of 2000 or more are read as 1,
		// so no end test fires on them. Equality tests fire on every Update that sees that exact
		// frame.
		if (cutscene != 0)
		{
			aaU = cutscenesGaf[cutscene - 1].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber;
			if (aaU >= 2000)
			{
				aaU = 1u;
			}
			bb = 0;
			cc = 1;
			dd = 0;
			if (cutscene == 1)
			{
				if (aaU == 110)
				{
					bb = 9;
				}
				if (aaU == 255)
				{
					bb = 10;
				}
				if (aaU == 405)
				{
					bb = 11;
				}
				if (aaU == 540)
				{
					bb = 12;
				}
				if (aaU == 705)
				{
					bb = 13;
				}
				if (aaU >= 798)
				{
					cc = 2;
					dd = 3;
				}
			}
			if (cutscene == 2)
			{
				if (aaU == 60)
				{
					bb = 14;
				}
				if (aaU >= 198)
				{
					cc = 2;
				}
			}
			if (cutscene == 3 && aaU >= 148)
			{
				cc = 2;
				dd = 5;
				transitionGo(2);
			}
			if (cutscene == 4 && aaU >= 293)
			{
				cc = 2;
				dd = 5;
				transitionGo(2);
			}
			if (cutscene == 5)
			{
				if (aaU == 25)
				{
					bb = 25;
				}
				if (aaU == 155)
				{
					bb = 26;
				}
				if (aaU == 305)
				{
					bb = 27;
				}
				if (aaU == 430)
				{
					bb = 28;
				}
				if (aaU == 600)
				{
					bb = 29;
				}
				if (aaU == 755)
				{
					bb = 30;
				}
				if (aaU == 820)
				{
					bb = 31;
				}
				if (aaU == 1020)
				{
					bb = 32;
				}
				if (aaU >= 1253)
				{
					cc = 2;
				}
			}
			if (bb != 0)
			{
				dialGo(bb);
			}
			// Ending clears the dialogue text and timer, loads level dd if set, and takes that
			// cutscene's exit. Cutscenes 2 and 5 go to hub 15. Cutscene 3 grants weapon 1 and
			// opens hub 13 while uv_chapterUnlock_3 is 1. Setting cutscene to 0 also stops the
			// frame checks above.
			if (cc == 2)
			{
				dialBoxxTxx.GetComponent<UnityEngine.UI.Text>().text = string.Empty;
				dialTimer = 0f;
				if (dd != 0)
				{
					switchLvl(dd);
				}
				if (cutscene == 2)
				{
					switchHub(15);
				}
				if (cutscene == 3 && uv_chapterUnlock_3 == 1)
				{
					uv_weapon = 1;
					uv_weapon_1 = 2;
					weaponUnlocked = 1;
					switchHub(13);
				}
				if (cutscene == 5)
				{
					sfxGo(44, 0, true);
					sfxGo(127, 0, true);
					switchHub(15);
				}
				cutscenes[cutscene - 1].SetActive(false);
				cutscene = 0;
			}
		}
		// refreshAllItemSlotsGo is 2 while refreshAllItemTimer runs in hub 10, and 1 after.
		if (hub == 10)
		{
			if (refreshAllItemTimer > 0f)
			{
				refreshAllItemSlotsGo = 2;
				refreshAllItemTimer -= 1f * Time.deltaTime;
			}
			else
			{
				refreshAllItemSlotsGo = 1;
			}
		}
		// Music choice. Each later match overwrites music, so level rules beat hub rules, cutscene
		// 5 beats levels, and hubs 16 and 17 or muzOn 1 silence everything. If nothing matches,
		// music keeps its previous value. Example: level 20 at story stade 14 passes both the 9
		// and the 13 tests and ends on 11.
		if (hub == 2)
		{
			music = 1;
		}
		if (hub == 3)
		{
			music = 1;
		}
		if (hub == 15 && uv_story != 7)
		{
			music = 14;
		}
		if (hub == 18 && lvl == 51)
		{
			music = 1;
		}
		if (hub == 21)
		{
			music = 1;
		}
		if (lvl == 1)
		{
			music = 2;
		}
		if (lvl == 2)
		{
			if (uv_storyStade <= 5)
			{
				music = 4;
			}
			else
			{
				music = 3;
			}
		}
		if (lvl == 4)
		{
			music = 5;
		}
		if (lvl == 7)
		{
			music = 6;
		}
		if (lvl == 9)
		{
			music = 7;
		}
		if (lvl == 16)
		{
			music = 7;
		}
		if (lvl == 16 && uv_storyStade <= 10)
		{
			music = 7;
		}
		if (lvl == 17 && uv_storyStade <= 10)
		{
			music = 7;
		}
		if (lvl == 18 && uv_storyStade <= 10)
		{
			music = 7;
		}
		if (lvl == 19 && uv_storyStade <= 10)
		{
			music = 8;
		}
		if (lvl == 20)
		{
			if (uv_storyStade <= 8)
			{
				music = 9;
			}
			if (uv_storyStade >= 9)
			{
				music = 10;
			}
			if (uv_storyStade >= 13)
			{
				music = 11;
			}
		}
		if (lvl == 23)
		{
			music = 11;
		}
		if (lvl == 24)
		{
			music = 11;
		}
		if (lvl == 26)
		{
			music = 12;
		}
		if (lvl == 27)
		{
			music = 12;
		}
		if (lvl == 28)
		{
			music = 12;
		}
		if (lvl == 29)
		{
			music = 13;
		}
		if (lvl == 37)
		{
			music = 13;
		}
		if (lvl == 39)
		{
			music = 11;
		}
		if (lvl == 42)
		{
			music = 11;
		}
		if (lvl == 44)
		{
			music = 16;
		}
		if (lvl == 47)
		{
			music = 12;
		}
		if (cutscene == 5)
		{
			music = 15;
		}
		if (hub == 16)
		{
			music = 0;
		}
		if (hub == 17)
		{
			music = 0;
		}
		if (muzOn == 1)
		{
			music = 0;
		}
		// muzGo or muzStop runs only when the choice changes, so a track is not restarted every
		// frame.
		if (musicPlaying != music)
		{
			musicPlaying = music;
			if (music == 0)
			{
				muzStop();
			}
			else
			{
				muzGo(music);
			}
		}
		if (pausedd == 1 && dialOn != 0f)
		{
			if (cutscene == 0)
			{
				// canSkipDial is 2 once the button has been seen up. A press then cuts the current
				// line to 0.1 s and sets it to 1, so holding the button skips one line, not all of
				// them. Clicks do not skip during cutscenes.
				if (pressed == 2)
				{
					if (canSkipDial == 2f)
					{
						canSkipDial = 1f;
						dialTimer = 0.1f;
					}
				}
				else
				{
					canSkipDial = 2f;
				}
			}
			dialTimer -= 1f * Time.deltaTime;
			// Outside cutscenes the dialogue box drifts right 0.3 and down 0.06 world units per
			// second.
			if (cutscene == 0)
			{
				pos = dialBoxx.transform.position;
				pos.x += 0.29999998f * Time.deltaTime * 1f;
				pos.y -= 0.29999998f * Time.deltaTime * 0.2f;
				dialBoxx.transform.position = pos;
			}
			// When a line ends with dialClose 1, the next id, dialOn plus 1, opens. Otherwise the
			// box closes and the id that just ended picks a follow-up; for example 93 sets story
			// stade 9 and 175 opens hub 15.
			if (dialTimer <= 0f)
			{
				if (dialClose == 1)
				{
					dialGo((int)dialOn + 1);
				}
				else
				{
					aaf = dialOn;
					dialOn = 0f;
					dialBoxx.SetActive(false);
					if (aaf == 39f)
					{
						act = 1;
					}
					if (aaf == 60f)
					{
						act = 1;
					}
					if (aaf == 76f)
					{
						switchLvl(45);
					}
					if (aaf == 79f)
					{
						dialGo(82);
					}
					if (aaf == 81f)
					{
						dialGo(82);
					}
					if (aaf == 93f)
					{
						uv_storyStade = 9;
					}
					if (aaf == 115f)
					{
						uv_storyStade = 10;
						boxx[28].transform.localScale = new Vector3(0.238f, 0.238f, 1f);
					}
					if (aaf == 131f)
					{
						gafGo(34, "part_2", true, false, true);
					}
					if (aaf == 146f)
					{
						gafGo(45, "part_2", true, false, true);
						uv_storyStade = 21;
					}
					if (aaf == 158f)
					{
						checkCustomState();
					}
					if (aaf == 170f)
					{
						switchLvl(34);
					}
					if (aaf == 173f)
					{
						switchLvl(35);
					}
					if (aaf == 175f)
					{
						switchHub(15);
						sfxGo(106);
					}
					if (aaf == 255f)
					{
						uv_weapon_3 = 2;
						weaponUnlocked = 3;
						switchHub(13);
						checkCustomState();
					}
				}
			}
		}
		// Level 1: frame 160 of anims[0] plays a sound, and frame 169 restarts part_1 so the clip
		// loops.
		if (lvl == 1)
		{
			if (anims[0].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 160)
			{
				sfxGo(4);
			}
			if (anims[0].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 169f)
			{
				gafGo(1, "part_1", true, true, true);
			}
		}
		// Level 4: if the clip reaches frame 204 before story stade 5, anims[12] is hidden and
		// stade 5 is set. At frame 244 in stade 5 the clip moves to part_2, dialogue 15 starts and
		// stade 6 is set, so this happens once. Sounds at frames 45, 189 and 316 play only up to
		// stade 5.
		if (lvl == 4)
		{
			if (anims[11].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 212)
			{
				sfxGo(14);
			}
			if (uv_storyStade <= 4 && anims[11].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber >= 204)
			{
				anims[12].SetActive(false);
				uv_storyStade = 5;
			}
			if (uv_storyStade == 5 && anims[11].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 244)
			{
				gafGo(11, "part_2", true, true, true);
				dialGo(15);
				uv_storyStade = 6;
			}
			if (uv_storyStade <= 5)
			{
				if (anims[11].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 45)
				{
					sfxGo(28);
				}
				if (anims[11].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 189)
				{
					sfxGo(29);
				}
				if (anims[11].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 316)
				{
					sfxGo(30);
				}
			}
		}
		// Level 7: frame 24 plays part_1 with other flags and opens dialogue 22.
		if (lvl == 7)
		{
			if (anims[15].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 24)
			{
				gafGo(15, "part_1", false, false, true);
				dialGo(22);
			}
			if (anims[15].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 5)
			{
				sfxGo(38);
			}
			if (anims[15].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 32)
			{
				sfxGo(39);
			}
		}
		if (lvl == 9)
		{
			if (anims[19].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 3)
			{
				sfxGo(128);
			}
			if (anims[19].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 160)
			{
				sfxGo(37);
			}
			// Chapter 3 on level 9: while dialogue 53 is in its last second and the clip is at or
			// before frame 79, story stade 8 begins and part_2 plays. At frame 246 of that part,
			// hub 15 opens.
			if (uv_story == 3)
			{
				if (uv_storyStade == 7 && dialOn == 53f && dialTimer <= 1f && anims[19].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber <= 79)
				{
					uv_storyStade = 8;
					gafGo(19, "part_2", true, false, true);
				}
				if (uv_storyStade == 8 && anims[19].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 246)
				{
					switchHub(15);
				}
			}
		}
		if (lvl == 11)
		{
			if (anims[16].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 116)
			{
				sfxGo(46);
			}
			if (anims[16].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 105)
			{
				dialGo(37);
			}
			if (anims[16].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 162f)
			{
				gafGo(16, "part_1", true, true, true);
			}
		}
		if (lvl == 16)
		{
			if (anims[20].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 6)
			{
				sfxGo(59);
				sfxGo(59);
			}
			if (anims[20].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 87)
			{
				sfxGo(58);
				sfxGo(58);
			}
			if (anims[20].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 139)
			{
				sfxGo(37);
			}
			if (anims[20].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 390)
			{
				sfxGo(60);
			}
			// Chapter 4 opening: dialogue 54 starts at frame 475 if none is open. act stays 0
			// until frame 680, which also holds the cursor lockout, then one sound and a
			// transition mark the return of control.
			if (uv_story == 4 && uv_storyStade == 1)
			{
				if (anims[20].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 475 && dialOn == 0f)
				{
					dialGo(54);
				}
				if (anims[20].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber < 680)
				{
					act = 0;
				}
				else if (act != 1)
				{
					sfxGo(8);
					transitionGo(3);
					act = 1;
				}
			}
		}
		// Level 18: frame 40 of anims[21] hides boxx[14] with a small shake, and frame 40 of
		// anims[23] moves that clip to part_3.
		if (lvl == 18)
		{
			if (anims[21].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 40)
			{
				shake = 0.05f;
				boxx[14].SetActive(false);
			}
			if (anims[23].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 40)
			{
				gafGo(23, "part_3", true, true, true);
			}
		}
		// Level 20: at frame 40 there is a one-in-three chance (a draw from 0 to 100 at or under
		// 33) of playing part_2. Frame 85 returns to part_1.
		if (lvl == 20)
		{
			if (anims[31].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 40)
			{
				aaf = Random.Range(0f, 100f);
				if (aaf <= 33f)
				{
					gafGo(31, "part_2", true, false, true);
				}
			}
			if (anims[31].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 85)
			{
				gafGo(31, "part_1", true, true, true);
			}
		}
		if (lvl == 21)
		{
			if (anims[29].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 282)
			{
				sfxGo(76);
			}
			if (anims[29].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 60)
			{
				gafGo(29, "part_3", true, false, true);
			}
			if (anims[29].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 90)
			{
				gafGo(29, "part_4", true, false, true);
			}
		}
		if (lvl == 22)
		{
			if (anims[25].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 77)
			{
				gafGo(25, "part_3", true, true, true);
			}
			if (anims[25].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 210)
			{
				gafGo(25, "part_6", true, true, true);
			}
			if (anims[25].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 385)
			{
				gafGo(25, "part_2", true, true, true);
				boxx[29].SetActive(true);
				sfxGo(72);
			}
			if (anims[26].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 163)
			{
				gafGo(26, "part_4", true, true, true);
			}
		}
		if (lvl == 23)
		{
			if (anims[32].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 90)
			{
				sfxGo(77);
			}
			if (anims[32].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 273)
			{
				sfxGo(28);
			}
			if (anims[32].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 352)
			{
				gafGo(32, "part_2", true, true, true);
			}
			if (anims[32].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 464)
			{
				gafGo(32, "part_4", true, true, true);
			}
			if (anims[33].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 196)
			{
				gafGo(33, "part_2", true, true, true);
			}
			if (anims[33].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 243)
			{
				gafGo(33, "part_4", true, true, true);
			}
			if (anims[33].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 170)
			{
				sfxGo(29);
			}
		}
		// Level 27: several clips are passed to seqEnd. Item 60 is taken at frame 131 only once,
		// because uv_item_60 moves from 1 to 2 and is placed in a slot.
		if (lvl == 27)
		{
			seqEnd(42);
			seqEnd(42, 3, true, -1);
			seqEnd(42, 4, true, -2);
			if (uv_item_60 == 1 && anims[42].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 131)
			{
				uv_item_60 = 2;
				placeInSlot(60);
				sfxGo(82);
			}
			if (anims[42].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 179)
			{
				sfxGo(83);
			}
			if (anims[42].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 184)
			{
				gafGo(48, "part_2", true, false, true);
			}
			if (anims[42].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 131)
			{
				sfxGo(5);
				transitionGo(3);
			}
			seqEnd(43);
			seqEnd(44, 2);
			if (anims[45].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 98)
			{
				sfxGo(135);
			}
			if (anims[45].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 100)
			{
				shake = 0.09f;
				gafGo(44, "part_2", true, true, true);
			}
			seqEnd(48, 2, true, -1);
			// Requiring shake at or below 0 keeps frame 22 from repeating the shake and sound
			// while the previous shake is still running.
			if (shake <= 0f && anims[48].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 22)
			{
				shake = 0.09f;
				sfxGo(84);
			}
			if (anims[48].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 41)
			{
				// Frame 41 sets patrolRockTimer to 5, which ends the patrol's wait in stade 3
				// below.
				gafGo(48, "part_1", true, false, true);
				sfxGo(85);
				patrolRockTimer = 5f;
			}
			if (anims[48].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 150)
			{
				gafGo(48, "part_3", true, true, true);
			}
		}
		// Level 29: frame 143 of anims[53] plays part_3 and checks custom state again.
		if (lvl == 29)
		{
			seqEnd(51);
			if (anims[53].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 100)
			{
				sfxGo(88);
			}
			if (anims[53].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 122)
			{
				shake = 0.2f;
			}
			if (anims[53].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 143)
			{
				gafGo(53, "part_3", true, false, true);
				checkCustomState();
			}
		}
		// Level 33 crane controls, keyed on frames of anims[61]. Frames 98 and 198 step uv_item_82
		// up or down (craneOnAct 1). Frames 48 and 148 step uv_item_81 (craneOnAct 2), unless
		// uv_item_84 is 1, which opens dialogue 166 instead. Each step sets a 5 s crane timer and
		// a 4 s input lockout, and the crane block below applies it.
		if (lvl == 33)
		{
			if (anims[61].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 48)
			{
				if (uv_item_84 == 1)
				{
					dialGo(166);
				}
				else
				{
					craneOn = 1;
					craneOnTimer = 5f;
					craneOnAct = 2;
					cursorTimer = 4f;
				}
			}
			if (anims[61].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 148)
			{
				if (uv_item_84 == 1)
				{
					dialGo(166);
				}
				else
				{
					craneOn = -1;
					craneOnTimer = 5f;
					craneOnAct = 2;
					cursorTimer = 4f;
				}
			}
			if (anims[61].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 98)
			{
				craneOn = 1;
				craneOnTimer = 5f;
				craneOnAct = 1;
				cursorTimer = 4f;
			}
			if (anims[61].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 198)
			{
				craneOn = -1;
				craneOnTimer = 5f;
				craneOnAct = 1;
				cursorTimer = 4f;
			}
		}
		if (lvl == 37)
		{
			if (anims[66].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 38)
			{
				shake = 0.1f;
			}
			seqEnd(66);
		}
		// Level 38: between frames 2 and 65, shake falls in a straight line from about 0.19 to 0;
		// frame 2 gives 63 x 0.2 / 65.
		if (lvl == 38)
		{
			if (anims[70].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber >= 2 && anims[70].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber <= 65)
			{
				shake = (65f - anims[70].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber) * 0.2f / 65f;
			}
			seqEnd(70, 2);
			seqEnd(71, 4, true, -3);
		}
		// Level 42: each pass of anims[79] through frame 113 adds one to lugShots and plays part_N
		// on anims[80]. Needing shake at or below 0 stops a second count while the 0.12 shake
		// decays. At 5 shots an extra sound plays, and from then on frame 148 moves anims[79] to
		// part_3.
		if (lvl == 42)
		{
			if (anims[79].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 113 && shake <= 0f)
			{
				shake = 0.12f;
				lugShots++;
				gafGo(80, "part_" + lugShots, true, false, true);
				sfxGo(115);
				if (lugShots == 5)
				{
					sfxGo(116);
				}
			}
			if (anims[79].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 148 && lugShots >= 5)
			{
				gafGo(79, "part_3", true, false, true);
			}
			seqEnd(79, 3);
			// These tests only raise shake to a floor and never lower a stronger one. Frames 100
			// to 200 keep it at 0.02 or more.
			if (anims[80].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 46)
			{
				aaf = 0.15f;
				if (shake <= aaf)
				{
					shake = aaf;
				}
			}
			if (anims[80].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 96)
			{
				aaf = 0.15f;
				if (shake <= aaf)
				{
					shake = aaf;
				}
			}
			if (anims[80].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 106)
			{
				aaf = 0.15f;
				if (shake <= aaf)
				{
					shake = aaf;
				}
			}
			if (anims[80].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 148)
			{
				aaf = 0.4f;
				if (shake <= aaf)
				{
					shake = aaf;
				}
				sfxGo(117);
			}
			if (anims[80].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber >= 148 && anims[80].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber <= 168)
			{
				aaf = 0.18f;
				if (shake <= aaf)
				{
					shake = aaf;
				}
			}
			if (anims[80].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber >= 100 && anims[80].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber <= 200)
			{
				aaf = 0.02f;
				if (shake <= aaf)
				{
					shake = aaf;
				}
			}
		}
		// Cutscene sounds, keyed on frames of the current cutscene clip.
		if (cutscene == 1 && cutscenesGaf[0].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 415)
		{
			sfxGo(42);
		}
		if (cutscene == 2 && cutscenesGaf[1].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 3)
		{
			sfxGo(30);
		}
		if (cutscene == 3 && cutscenesGaf[2].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 25)
		{
			sfxGo(18);
		}
		if (cutscene == 4)
		{
			if (cutscenesGaf[3].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 11)
			{
				sfxGo(126);
			}
			if (cutscenesGaf[3].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 50)
			{
				dialGo(19);
			}
		}
		if (cutscene == 5)
		{
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 3)
			{
				sfxGo(42);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 6)
			{
				sfxGo(127, 1, true);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 100)
			{
				sfxGo(44, 1, true);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 650)
			{
				sfxGo(44, 0, true);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 805)
			{
				sfxGo(41);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 855)
			{
				sfxGo(42);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 5)
			{
				sfxGo(43);
				sfxGo(43);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 190)
			{
				sfxGo(43);
				sfxGo(43);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 260)
			{
				sfxGo(43);
				sfxGo(43);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 450)
			{
				sfxGo(43);
				sfxGo(43);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 640)
			{
				sfxGo(43);
				sfxGo(43);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 830)
			{
				sfxGo(43);
				sfxGo(43);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 1020)
			{
				sfxGo(43);
				sfxGo(43);
			}
			if (cutscenesGaf[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 1210)
			{
				sfxGo(43);
				sfxGo(43);
			}
		}
		// Outside play, or during a cutscene or dialogue, the info message timer is cut to 0.1 s.
		// When it runs out the message is cleared. The label shows the message in upper case.
		if (hub != 9 || cutscene != 0 || dialOn != 0f)
		{
			if (infoTimer > 0.1f)
			{
				infoTimer = 0.1f;
			}
		}
		if (infoTimer > 0f)
		{
			infoTimer -= 1f * Time.deltaTime;
			if (infoTimer <= 0f)
			{
				infoTxx = string.Empty;
			}
		}
		if (infoTxxBoxx.GetComponent<UnityEngine.UI.Text>().text != infoTxx)
		{
			infoTxxBoxx.GetComponent<UnityEngine.UI.Text>().text = string.Empty + infoTxx.ToUpper();
		}
		// alertCooling drops by 1 per frame, not per second, while pausedd is 1. A shot sets it to
		// 4.
		if (pausedd == 1 && alertCooling > 0f)
		{
			alertCooling--;
		}
		if (pausedd == 1)
		{
			// Aiming mode. ammo is copied each frame from the active weapon's stored count, which
			// shots decrement.
			if (povOn)
			{
				if (uv_weapon == 1)
				{
					ammo = uv_ammo_1;
				}
				if (uv_weapon == 2)
				{
					ammo = uv_ammo_2;
				}
				if (uv_weapon == 3)
				{
					ammo = uv_ammo_3;
				}
				// holdReload 2 is turned into a space press, so both start a reload the same way.
				if (holdReload == 2)
				{
					holdReload = 1;
					keyPressed_Space = 2;
				}
				if (keyPressed_Space == 2)
				{
					keyPressed_Space = 1;
					// A reload starts only when none is running and the magazine holds less than
					// the weapon's capacity weaponAmmo[uv_weapon - 1]. It lasts 0.5 s.
					if (reloading != 2 && ammo < weaponAmmo[uv_weapon - 1])
					{
						reloading = 2;
						reloadingTimer = 0.5f;
						sfxGo(19);
					}
				}
				// reloading stays 3 for one frame after a reload completes, then returns to 1.
				if (reloading == 3)
				{
					reloading = 1;
				}
				if (reloading == 2)
				{
					// During a reload, cooling follows the remaining time t, which blocks shots.
					// The reload clip frame comes from progress: (0.5 - t) x 25 / 0.5 + 6, clamped
					// to 6 through 30. Example: t 0.25 gives 18.5, frame 18. At the end, reloading
					// becomes 3 and reloadWp is called.
					if (reloadingTimer > 0f)
					{
						reloadingTimer -= 1f * Time.deltaTime;
						cooling = reloadingTimer;
						aaU = (uint)((0.5 - reloadingTimer) * 25.0 / 0.5 + 6.0);
						if (aaU < 6)
						{
							aaU = 6u;
						}
						if (aaU > 30)
						{
							aaU = 30u;
						}
						anims[90].GetComponent<GAF.Core.GAFBakedMovieClip>().gotoAndStop(aaU);
					}
					else
					{
						reloading = 3;
						sfxGo(18);
						shake = 0.05f;
						reloadWp();
					}
				}
			}
			// On the range, threat cooling is held at 0.5 through the countdown and the round, so
			// aiming stays on.
			if (shootingRangeStade <= 2f)
			{
				if (lvl == 49 || lvl == 50)
				{
					menaceCooling = 0.5f;
				}
			}
			// While menaceCooling is positive, aiming turns on in the listed levels. If the
			// character overlay was off, it is turned on and custom state is checked once. In
			// other levels aiming is off. Level 37 needs story stade 4 or more, level 19 needs
			// uv_item_46 at 2, and level 22 needs chapter 5.
			if (menaceCooling > 0f)
			{
				aa = 1;
				if (lvl == 3)
				{
					aa = 2;
				}
				if (lvl == 13)
				{
					aa = 2;
				}
				if (lvl == 19 && uv_item_46 == 2)
				{
					aa = 2;
				}
				if (lvl == 22 && uv_story == 5)
				{
					aa = 2;
				}
				if (lvl == 24)
				{
					aa = 2;
				}
				if (lvl == 25)
				{
					aa = 2;
				}
				if (lvl == 26)
				{
					aa = 2;
				}
				if (lvl == 28)
				{
					aa = 2;
				}
				if (lvl == 37 && uv_storyStade >= 4)
				{
					aa = 2;
				}
				if (lvl == 39)
				{
					aa = 2;
				}
				if (lvl == 40)
				{
					aa = 2;
				}
				if (lvl == 41)
				{
					aa = 2;
				}
				if (lvl == 49)
				{
					aa = 2;
				}
				if (lvl == 50)
				{
					aa = 2;
				}
				if (aa == 2)
				{
					povOn = true;
					if (!povOnPerso)
					{
						povOnPerso = true;
						checkCustomState();
					}
					obOn = -1;
				}
				else
				{
					povOn = false;
				}
			}
			else if (povOn)
			{
				// When aiming ends, the listed levels also turn the character overlay off and
				// check custom state again. On level 13, dialogue 44 opens once, as callWakeNeigh
				// goes from 2 to 1.
				povOn = false;
				aa = 1;
				if (lvl == 13)
				{
					aa = 2;
					if (callWakeNeigh == 2)
					{
						callWakeNeigh = 1;
						dialGo(44);
					}
				}
				if (lvl == 22)
				{
					aa = 2;
				}
				if (lvl == 24)
				{
					aa = 2;
				}
				if (lvl == 25)
				{
					aa = 2;
				}
				if (lvl == 26)
				{
					aa = 2;
				}
				if (lvl == 37)
				{
					aa = 2;
				}
				if (lvl == 39)
				{
					aa = 2;
				}
				if (lvl == 40)
				{
					aa = 2;
				}
				if (lvl == 41)
				{
					aa = 2;
				}
				if (aa == 2)
				{
					povOnPerso = false;
					checkCustomState();
				}
			}
			if (povOn)
			{
				Vector3 aimPoint = Camera.main.ScreenToWorldPoint(mousePosition);
				aaf = aimPoint.x;
				bbf = aimPoint.y;
				if (aaf < -9f)
				{
					aaf = -9f;
				}
				if (aaf > 9f)
				{
					aaf = 9f;
				}
				if (bbf < -5f)
				{
					bbf = -5f;
				}
				if (bbf > 5f)
				{
					bbf = 5f;
				}
				if (cooling > 0f)
				{
					cooling -= 1f * Time.deltaTime;
				}
				// A shot needs the trigger held, the cursor lockout at 0.5 s or under, energy
				// left, cooling over and fromUnpressed at 2 or more.
				aa = holdShoot;
				if (aa == 2)
				{
					if (cursorTimer <= 0.5)
					{
						if (energy > 0f && cooling <= 0f && fromUnpressed >= 2)
						{
							if (ammo > 0)
							{
								// fromUnpressed is 2 after the trigger is let go and 1 after a
								// shot, so weapons 1 and 3 fire once per press. Weapon 2 sets 3,
								// so it keeps firing while held, but only the first shot of a hold
								// adds to uv_accuracyShots.
								if (fromUnpressed == 2)
								{
									uv_accuracyShots++;
								}
								fromUnpressed = 1;
								if (uv_weapon == 2)
								{
									fromUnpressed = 3;
								}
								if (!interrBoxx[29].activeSelf)
								{
									interrBoxx[29].SetActive(true);
								}
								if (uv_weapon == 1)
								{
									uv_ammo_1--;
								}
								if (uv_weapon == 2)
								{
									uv_ammo_2--;
								}
								if (uv_weapon == 3)
								{
									uv_ammo_3--;
								}
								interrBoxx[29].GetComponent<Animator>().Play(0);
								// Per-weapon tables give the delay and the screen shake. Sound 15,
								// 16 or 17 follows the weapon number.
								cooling = weaponCooling[uv_weapon - 1];
								shake = weaponShake[uv_weapon - 1];
								sfxGo(14 + uv_weapon);
								if (uv_weapon <= 2)
								{
									gafGo(3, "part_1", true, false, true);
									gafGo(3, "part_2", true, false, true);
								}
								else
								{
									interrBoxx[49].GetComponent<Animator>().Play(0);
								}
								// Weapon clip parts are numbered in blocks of ten per weapon:
								// weaponOnPov 2 plays part_11 and part_12.
								gafGo(4, "part_" + (weaponOnPov() * 10 - 10 + 1), true, false, true);
								gafGo(4, "part_" + (weaponOnPov() * 10 - 10 + 2), true, false, true);
								alertCooling = 4f;
								bb = 1;
								pos1 = mireeBoxx.transform.localPosition;
								// Hit test: a 2D ray from the crosshair's local position along the
								// z axis. The collider tag sets aa to 1 for the body and 2 for the
								// head.
								RaycastHit2D raycastHit2D = Physics2D.Raycast(pos1, Vector3.forward);
								if (raycastHit2D.collider)
								{
									aa = 0;
									if (raycastHit2D.collider.tag == "hittEnemy")
									{
										aa = 1;
									}
									if (raycastHit2D.collider.tag == "hittEnemyHead")
									{
										aa = 2;
									}
									// A range panel in state 10 scores once: its fx becomes 9, its
									// timer is cut to 0.01, and the range hit count rises. Sparks
									// appear at the pan offset divided back out by the zoom,
									// -cntSx / zoomed.
									if (raycastHit2D.collider.tag == "shootPanel" && raycastHit2D.collider.GetComponentInParent<customFx>().fx == 10)
									{
										sfxGo(6);
										sfxGo(48);
										sfxGo(84);
										sfxGo(121, 1, false, 3);
										aa = raycastHit2D.collider.GetComponentInParent<customFx>().nb;
										if (shootPanelsTimer[aa] > 0.01f)
										{
											shootPanelsTimer[aa] = 0.01f;
										}
										aa = 0;
										aaf = raycastHit2D.collider.GetComponentInParent<customFx>().nbf * 0.5f;
										raycastHit2D.collider.GetComponentInParent<customFx>().fx = 9;
										bb = 2;
										_instance.shootingRangeHited++;
										bbf = cntSx * -1f / zoomed;
										ccf = cntSy * -1f / zoomed;
										sparkGo(bbf, ccf, aaf);
									}
									// Enemy hit: one of three blood effect sets, cycled by bloodNb
									// 0 to 2, is placed at the crosshair with a random scale.
									// Damage is aa times 26 for weapons 1 and 2, so 26 on the body
									// or 52 on the head, and aa times 200 for weapon 3.
									if (aa > 0)
									{
										bloodBurst[bloodNb].SetActive(true);
										bloodVapor[bloodNb].SetActive(true);
										bloodBurst[bloodNb].transform.position = new Vector2(mireeBoxx.transform.position.x, mireeBoxx.transform.position.y);
										bloodVapor[bloodNb].transform.position = new Vector2(mireeBoxx.transform.position.x, mireeBoxx.transform.position.y);
										aaf = Random.Range(0.3f, 1f) * 0.5f;
										bloodBurst[bloodNb].transform.localScale = new Vector2(aaf, aaf);
										aaf = Random.Range(0.3f, 1f);
										bloodVapor[bloodNb].transform.localScale = new Vector2(aaf, aaf);
										anims[bloodNb + 5].GetComponent<GAF.Core.GAFBakedMovieClip>().gotoAndPlay(1u);
										gafGo(bloodNb + 5, "part_1", true, false, true);
										gafGo(bloodNb + 8, "part_" + Mathf.Round(Random.Range(1f, 3f)), true, false, true);
										bloodNb++;
										if (bloodNb > 2)
										{
											bloodNb = 0;
										}
										if (uv_weapon == 1)
										{
											aa *= 26;
										}
										if (uv_weapon == 2)
										{
											aa *= 26;
										}
										if (uv_weapon == 3)
										{
											aa *= 200;
										}
										raycastHit2D.collider.GetComponentInParent<enemy>().energy -= aa;
										raycastHit2D.collider.GetComponentInParent<enemy>().hited = 2;
										raycastHit2D.collider.GetComponentInParent<enemy>().alerted = 2f;
										if (raycastHit2D.collider.GetComponentInParent<enemy>().energy > 0f)
										{
											bb = 2;
										}
									}
								}
								// uv_accuracyHits counts panel hits and enemy hits that leave the
								// enemy's energy above 0.
								if (bb == 2)
								{
									uv_accuracyHits++;
								}
							}
							else
							{
								// Empty magazine: a click sound, and the trigger must be let go
								// before the next try.
								sfxGo(136);
								fromUnpressed = 1;
							}
						}
					}
					else
					{
						fromUnpressed = 1;
					}
				}
				else
				{
					fromUnpressed = 2;
				}
			}
			// The character overlay povPerso follows povOnPerso but is hidden while weapon 3 aims.
			// Its local position and scale are set per level. A negative ccf mirrors it, with its
			// size taken from the absolute value, and levels 49 and 50 move it to 1000, 1000.
			aab = povOnPerso;
			if (uv_weapon == 3 && menaceCooling > 0f)
			{
				aab = false;
			}
			if (povPerso.activeSelf != aab)
			{
				povPerso.SetActive(aab);
			}
			if (povOnPerso)
			{
				povPerso.transform.position = new Vector2(cntSx * 1.2f - 7f, cntSy * 1.2f - 12f);
				aaf = -320f;
				bbf = -915f;
				ccf = 1f;
				if (lvl == 2)
				{
					aaf = -230f;
					bbf = -740f;
				}
				if (lvl == 13)
				{
					aaf = -530f;
					bbf = -740f;
				}
				if (lvl == 19)
				{
					aaf = -380f;
					bbf = -780f;
				}
				if (lvl == 22)
				{
					aaf = 370f;
					bbf = -400f;
					ccf = -0.51f;
				}
				if (lvl == 24)
				{
					aaf = -290f;
					bbf = -800f;
				}
				if (lvl == 25)
				{
					aaf = -480f;
					bbf = -1010f;
				}
				if (lvl == 26)
				{
					aaf = -260f;
					bbf = -970f;
				}
				if (lvl == 28)
				{
					aaf = -490f;
					bbf = -690f;
				}
				if (lvl == 37)
				{
					aaf = 280f;
					bbf = -230f;
					ccf = -0.33f;
				}
				if (lvl == 39)
				{
					aaf = 420f;
					bbf = -900f;
					ccf = -1f;
				}
				if (lvl == 40)
				{
					aaf = 420f;
					bbf = -840f;
					ccf = -1f;
				}
				if (lvl == 41)
				{
					aaf = 420f;
					bbf = -840f;
					ccf = -1f;
				}
				if (lvl == 49)
				{
					aaf = 1000f;
					bbf = 1000f;
				}
				if (lvl == 50)
				{
					aaf = 1000f;
					bbf = 1000f;
				}
				povPerso.transform.localPosition = new Vector3(aaf, bbf, 0f);
				povPerso.transform.localScale = new Vector3(ccf, Mathf.Abs(ccf), 1f);
			}
		}
		// Weapon clip anims[4]: each weapon uses its own 300-frame block, so frame f of weapon n
		// is f + 300(n - 1); frame 88 for weapon 2 is 388. Frames 88, 112 and 135 of the block
		// restart part 1.
		if (anims[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 88 + (weaponOnPov() * 300 - 300))
		{
			gafGo(4, "part_" + (weaponOnPov() * 10 - 10 + 1), true, true, true);
		}
		if (anims[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 112 + (weaponOnPov() * 300 - 300) || anims[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 135 + (weaponOnPov() * 300 - 300))
		{
			gafGo(4, "part_" + (weaponOnPov() * 10 - 10 + 1), true, true, true);
		}
		// With no threat left, part 6 of the block plays, and at frame 300 the clip jumps back to
		// 216.
		if (menaceCooling <= 0f)
		{
			if (anims[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber < 196 + (weaponOnPov() * 300 - 300))
			{
				gafGo(4, "part_" + (weaponOnPov() * 10 - 10 + 6), true, true, true);
			}
			if (anims[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 300 + (weaponOnPov() * 300 - 300))
			{
				anims[4].GetComponent<GAF.Core.GAFBakedMovieClip>().gotoAndPlay((uint)(216 + (weaponOnPov() * 300 - 300)));
			}
		}
		// At 0 energy, part 5 plays if the clip is at or before frame 135 of the block. While it
		// sits on frame 195, deadCooling counts down 2 s; then the death is logged and hub 12
		// opens.
		if (energy <= 0f)
		{
			if (anims[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber <= 135 + (weaponOnPov() * 300 - 300))
			{
				gafGo(4, "part_" + (weaponOnPov() * 10 - 10 + 5), true, false, true);
				deadCooling = 2f;
			}
			if (anims[4].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 195 + (weaponOnPov() * 300 - 300))
			{
				if (deadCooling > 0f)
				{
					deadCooling -= 1f * Time.deltaTime;
				}
				else
				{
					statsGo("Player's dead");
					pausedd = 2;
					switchHub(12);
				}
			}
		}
		// The crosshair mireeBoxx shows only while aiming in hub 9 with energy left. On each
		// change the weapon overlay swaps: interrBoxx[50] for weapons 1 and 2, interrBoxx[49] for
		// weapon 3.
		aab = povOn;
		if (hub != 9)
		{
			aab = false;
		}
		if (energy <= 0f)
		{
			aab = false;
		}
		if (mireeBoxx.activeSelf != aab)
		{
			mireeBoxx.SetActive(aab);
			if (uv_weapon <= 2)
			{
				interrBoxx[49].SetActive(false);
				interrBoxx[50].SetActive(true);
			}
			else
			{
				interrBoxx[49].SetActive(true);
				interrBoxx[50].SetActive(false);
			}
		}
		// menace is zeroed after each check, so it has to be raised again each frame to hold
		// menaceCooling at 2. With no menace it counts down, and aiming drops when it reaches 0.
		if (pausedd == 1 && povOn)
		{
			if (menace <= 0)
			{
				if (menaceCooling > 0f)
				{
					menaceCooling -= 1f * Time.deltaTime;
				}
			}
			else
			{
				menaceCooling = 2f;
			}
			menace = 0;
		}
		// Level 22 alarm: sound 70 repeats every 1.5 s until alarmSoundShots runs out.
		if (lvl == 22 && alarmSoundShots > 0)
		{
			alarmSoundTimer -= 1f * Time.deltaTime;
			if (alarmSoundTimer <= 0f)
			{
				alarmSoundTimer = 1.5f;
				alarmSoundShots--;
				sfxGo(70);
			}
		}
		// Level 27 patrol anims[47], by patrolStade: 1 waits, 2 walks right 2 units per frame to x
		// 480, 3 waits, 4 walks left to x -450. patrolRun 2 makes it 4 times faster, starts it at
		// once from stade 1, holds it in stade 3 and sends stade 4 back to 1.
		if (lvl == 27)
		{
			if (patrolRockTimer > 0f)
			{
				patrolRockTimer -= 1f * Time.deltaTime;
				if (patrolStade == 3)
				{
					patrolTimer = 0f;
				}
			}
			if (patrolRun == 2)
			{
				if (patrolStade == 1)
				{
					patrolTimer = 0f;
				}
				if (patrolStade == 3)
				{
					patrolTimer = 100000f;
				}
				if (patrolStade == 4)
				{
					patrolStade = 1;
					patrolTimer = 0f;
				}
			}
			// Leaving stade 1 sets patrolTimer very high, so stade 3 waits until patrolRockTimer
			// zeroes it. Leaving stade 3 sets it to 3, which becomes the wait in stade 1. The
			// facing comes from scale: 0.16 when leaving stade 1, -0.16 when leaving stade 3.
			if (patrolStade == 1 || patrolStade == 3)
			{
				if (patrolTimer > 0f)
				{
					patrolTimer -= 1f * Time.deltaTime;
				}
				else
				{
					if (patrolStade == 3)
					{
						patrolTimer = 3f;
					}
					else
					{
						patrolTimer = 10000000f;
					}
					aaf = 0.16f * (patrolStade - 2f) * -1f;
					anims[47].transform.localScale = new Vector3(aaf, 0.16f, 0.16f);
					patrolStade++;
					gafGo(47, "part_" + (1 + patrolRun), true, true, true);
				}
			}
			if (patrolStade == 2 || patrolStade == 4)
			{
				if (patrolStade == 2)
				{
					aaf = 2f;
					if (anims[47].transform.localPosition.x >= 480f)
					{
						patrolStade = 3;
						if (patrolRun == 1)
						{
							aa = 1;
							aab = true;
						}
						else
						{
							aa = 4;
							aab = false;
						}
						gafGo(47, "part_" + aa, true, aab, true);
					}
				}
				else
				{
					aaf = -2f;
					if (anims[47].transform.localPosition.x <= -450f)
					{
						patrolStade = 1;
						gafGo(47, "part_1", true, true, true);
					}
				}
				if (patrolRun == 2)
				{
					aaf *= 4f;
				}
				anims[47].transform.localPosition += new Vector3(aaf, 0f, 0f);
			}
		}
		// Level 31 crane: the height target is -35(uv_item_82 - 1) - 75(uv_item_81 - 1) and the
		// angle is 0, 12 or 24 degrees, each eased 1% per frame. Example: items at 3 and 2 give
		// -70 - 75 = -145.
		if (lvl == 31)
		{
			aaf = 0f - 35f * (uv_item_82 - 1) - 75f * (uv_item_81 - 1);
			craneY += (aaf - craneY) * 0.01f;
			boxx[56].transform.localPosition = new Vector3(0f, craneY, 0f);
			if (uv_item_82 == 1)
			{
				aaf = 0f;
			}
			if (uv_item_82 == 2)
			{
				aaf = 12f;
			}
			if (uv_item_82 == 3)
			{
				aaf = 24f;
			}
			craneRot += (aaf - craneRot) * 0.01f;
			boxx[57].transform.rotation = Quaternion.Euler(0f, 0f, craneRot);
		}
		if (lvl == 32)
		{
			if (uv_item_82 == 1)
			{
				aaf = 0f;
			}
			if (uv_item_82 == 2)
			{
				aaf = 12f;
			}
			if (uv_item_82 == 3)
			{
				aaf = 24f;
			}
			craneRot = aaf;
			boxx[58].transform.rotation = Quaternion.Euler(0f, 0f, craneRot);
		}
		// Level 33: with uv_item_83 at 2, wind drifts at random by up to 0.2 per second on each
		// axis, clamped to plus or minus 10. The angle is set at once to 0, 15 or 30 degrees.
		if (lvl == 33)
		{
			if (uv_item_83 == 2)
			{
				windCraneX += Random.Range(-10f, 10f) * 0.02f * Time.deltaTime;
				windCraneY += Random.Range(-10f, 10f) * 0.02f * Time.deltaTime;
				aaf = 10f;
				if (windCraneX > aaf)
				{
					windCraneX = aaf;
				}
				if (windCraneX < aaf * -1f)
				{
					windCraneX = aaf * -1f;
				}
				if (windCraneY > aaf)
				{
					windCraneY = aaf;
				}
				if (windCraneY < aaf * -1f)
				{
					windCraneY = aaf * -1f;
				}
			}
			if (uv_item_82 == 1)
			{
				aaf = 0f;
			}
			if (uv_item_82 == 2)
			{
				aaf = 15f;
			}
			if (uv_item_82 == 3)
			{
				aaf = 30f;
			}
			craneRot = aaf;
			boxx[60].transform.rotation = Quaternion.Euler(0f, 0f, craneRot);
		}
		// A crane step started on levels 31 to 33 switches the view to level 31. The step is
		// applied once as the 5 s timer passes from 4.1 to 4 (it is pinned at 4 so it cannot
		// repeat), and the view returns to level 33 at 2 s with craneOn cleared. uv_item_82 is
		// kept in 1 to 3 and uv_item_81 in 1 to 2, and the sound plays only when the step changes
		// the value.
		if (lvl >= 31 && lvl <= 33 && craneOn != 0f)
		{
			if (lvl != 31)
			{
				switchLvl(31);
			}
			craneOnTimer -= 1f * Time.deltaTime;
			if (craneOnTimer > 4f && craneOnTimer <= 4.1f)
			{
				craneOnTimer = 4f;
				if (craneOnAct == 1)
				{
					if (uv_item_82 == 1 && craneOn > 0)
					{
						sfxGo(102);
					}
					if (uv_item_82 == 2)
					{
						sfxGo(102);
					}
					if (uv_item_82 == 3 && craneOn < 0)
					{
						sfxGo(102);
					}
					uv_item_82 += craneOn;
					if (uv_item_82 < 1)
					{
						uv_item_82 = 1;
					}
					if (uv_item_82 > 3)
					{
						uv_item_82 = 3;
					}
				}
				if (craneOnAct == 2)
				{
					if (uv_item_81 == 1 && craneOn > 0)
					{
						sfxGo(103);
					}
					if (uv_item_81 == 2 && craneOn < 0)
					{
						sfxGo(103);
					}
					uv_item_81 += craneOn;
					if (uv_item_81 < 1)
					{
						uv_item_81 = 1;
					}
					if (uv_item_81 > 2)
					{
						uv_item_81 = 2;
					}
				}
			}
			if (craneOnTimer <= 2f && lvl != 33)
			{
				switchLvl(33);
				craneOn = 0;
			}
		}
		// Levels 34 and 35 scope view: the wind drifts as on level 33, and the scene layer moves
		// against the cursor plus the wind. Example on level 34: cursor x 2 and wind 0.5 give -3 -
		// 200 = -203.
		if (lvl == 34)
		{
			windCraneX += Random.Range(-10f, 10f) * 0.02f * Time.deltaTime;
			windCraneY += Random.Range(-10f, 10f) * 0.02f * Time.deltaTime;
			aaf = 10f;
			if (windCraneX > aaf)
			{
				windCraneX = aaf;
			}
			if (windCraneX < aaf * -1f)
			{
				windCraneX = aaf * -1f;
			}
			if (windCraneY > aaf)
			{
				windCraneY = aaf;
			}
			if (windCraneY < aaf * -1f)
			{
				windCraneY = aaf * -1f;
			}
			aaf = cursor.transform.position.x * -1.5f - windCraneX * 400f;
			bbf = cursor.transform.position.y * -1.5f - windCraneY * 400f;
			boxx[61].transform.localPosition = new Vector2(aaf, bbf);
		}
		if (lvl == 35)
		{
			windCraneX += Random.Range(-10f, 10f) * 0.02f * Time.deltaTime;
			windCraneY += Random.Range(-10f, 10f) * 0.02f * Time.deltaTime;
			aaf = 10f;
			if (windCraneX > aaf)
			{
				windCraneX = aaf;
			}
			if (windCraneX < aaf * -1f)
			{
				windCraneX = aaf * -1f;
			}
			if (windCraneY > aaf)
			{
				windCraneY = aaf;
			}
			if (windCraneY < aaf * -1f)
			{
				windCraneY = aaf * -1f;
			}
			aaf = cursor.transform.position.x * -1.25f - windCraneX * 100f;
			bbf = cursor.transform.position.y * -1.25f - windCraneY * 100f;
			boxx[62].transform.localPosition = new Vector2(aaf, bbf);
		}
		if (lvl == 36)
		{
			windCraneX += Random.Range(-10f, 10f) * 0.02f * Time.deltaTime;
			windCraneY += Random.Range(-10f, 10f) * 0.02f * Time.deltaTime;
			aaf = 10f;
			if (windCraneX > aaf)
			{
				windCraneX = aaf;
			}
			if (windCraneX < aaf * -1f)
			{
				windCraneX = aaf * -1f;
			}
			if (windCraneY > aaf)
			{
				windCraneY = aaf;
			}
			if (windCraneY < aaf * -1f)
			{
				windCraneY = aaf * -1f;
			}
			aaf = cursor.transform.position.x * -2f - windCraneX * 100f;
			bbf = cursor.transform.position.y * -2f - windCraneY * 100f;
		}
		// Level 38 helicopter, after frame 217 of anims[70]: the direction changes every 10 s.
		// Speed grows by 1 per second toward x 500 going right or x -100 going left, is cut by 8%
		// per frame past that point, and is added to x each frame. Scale x is 1 going right and -1
		// going left.
		if (lvl == 38 && pausedd == 1 && anims[70].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber >= 217)
		{
			if (helicopterTimer > 0f)
			{
				helicopterTimer -= 1f * Time.deltaTime;
			}
			else
			{
				helicopterTimer = 10f;
				helicopterStade++;
				if (helicopterStade > 2)
				{
					helicopterStade = 1;
				}
			}
			if (helicopterStade == 1)
			{
				if (boxx[68].transform.localPosition.x < 500f)
				{
					if (helicopterSpeed < 0f)
					{
						helicopterSpeed = 0f;
					}
					helicopterSpeed += 1f * Time.deltaTime;
					boxx[68].transform.localScale = new Vector3(1f, 1f, 1f);
				}
				else
				{
					helicopterSpeed *= 0.92f;
				}
			}
			else if (boxx[68].transform.localPosition.x > -100f)
			{
				if (helicopterSpeed > 0f)
				{
					helicopterSpeed = 0f;
				}
				helicopterSpeed += -1f * Time.deltaTime;
				boxx[68].transform.localScale = new Vector3(-1f, 1f, 1f);
			}
			else
			{
				helicopterSpeed *= 0.92f;
			}
			boxx[68].transform.localPosition += new Vector3(helicopterSpeed, 0f, 0f);
		}
		// Level 45: sounds at set frames. Frames 189 to 190 show two boxes with a brief lockout
		// and shake. Frames 325 and 435 return to level 20 at story stade 8 with dialogue 80 or
		// 77.
		if (lvl == 45)
		{
			aa = (int)anims[91].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber;
			if (aa == 3)
			{
				sfxGo(144);
			}
			if (aa == 62)
			{
				sfxGo(144);
			}
			if (aa == 62)
			{
				sfxGo(144);
			}
			if (aa == 74)
			{
				sfxGo(145);
			}
			if (aa == 101)
			{
				sfxGo(144);
			}
			if (aa == 167)
			{
				sfxGo(144);
			}
			if (aa == 193)
			{
				sfxGo(145);
			}
			if (aa == 226)
			{
				sfxGo(144);
			}
			if (aa == 227)
			{
				sfxGo(145);
			}
			if (aa == 328)
			{
				sfxGo(144);
			}
			if (anims[91].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber >= 189 && anims[91].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber <= 190)
			{
				boxx[87].SetActive(true);
				boxx[88].SetActive(true);
				cursorTimer = 0.1f;
				shake = 0.03f;
			}
			if (anims[91].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 290)
			{
				sfxGo(8);
				transitionGo(3);
			}
			if (anims[91].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 325)
			{
				uv_storyStade = 8;
				dialGo(80);
				switchLvl(20);
			}
			if (anims[91].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 410)
			{
				sfxGo(140);
				transitionGo(4);
			}
			if (anims[91].GetComponent<GAF.Core.GAFBakedMovieClip>().currentFrameNumber == 435)
			{
				uv_storyStade = 8;
				dialGo(77);
				switchLvl(20);
			}
		}
		// Level 46 keypad: a digit from keyChestGo is appended while fewer than 5 are entered, and
		// each accepted digit restarts a 4 s timer. A value of 0 counts as no press. When the
		// timer ends, the entry is cleared with a sound.
		if (lvl == 46)
		{
			if (keyChest != 0)
			{
				sfxGo(79);
				if (keyChestLine.Length < 5)
				{
					keyChestLine = keyChestLine + string.Empty + keyChest;
					keyChestTimer = 4f;
				}
				keyChest = 0;
			}
			if (keyChestTimer > 0f)
			{
				keyChestTimer -= 1f * Time.deltaTime;
				if (keyChestTimer <= 0f)
				{
					keyChestLine = string.Empty;
					sfxGo(7);
				}
			}
			// A full 5-digit entry equal to the fixed string sets uv_item_45 to 2 and loads level
			// 22. Any other entry has its timer cut to 0.5 s, so it clears soon.
			if (keyChestLine.Length >= 5)
			{
				if (keyChestLine == "59216")
				{
					uv_item_45 = 2;
					switchLvl(22);
					sfxGo(8);
					sfxGo(80);
				}
				else if (keyChestTimer > 0.5f)
				{
					keyChestTimer = 0.5f;
				}
			}
			boxx[38].GetComponent<UnityEngine.UI.Text>().text = string.Empty + keyChestLine;
		}
		// On levels 47 to 50, the interface boxes show only in hub 9.
		if (lvl >= 47 && lvl <= 50)
		{
			if (hub == 9)
			{
				aab = true;
			}
			else
			{
				aab = false;
			}
			if (lvl == 47 && interrBoxx[43].activeSelf != aab)
			{
				interrBoxx[43].SetActive(aab);
			}
			if (lvl == 48)
			{
				if (interrBoxx[44].activeSelf != aab)
				{
					interrBoxx[44].SetActive(aab);
				}
				if (interrBoxx[45].activeSelf != aab)
				{
					interrBoxx[45].SetActive(aab);
				}
				if (interrBoxx[46].activeSelf != aab)
				{
					interrBoxx[46].SetActive(aab);
				}
				if (interrBoxx[47].activeSelf != aab)
				{
					interrBoxx[47].SetActive(aab);
				}
			}
		}
		// Camera: pick a target zoom aaf and a pan cntSx, cntSy, then clamp the pan and ease
		// cntBoxx toward it.
		Vector3 worldMouse = Input.mousePosition;
		worldMouse.z = Camera.main.nearClipPlane;
		worldMouse = Camera.main.ScreenToWorldPoint(worldMouse);
		if (povOn)
		{
			// Aiming zooms by 1.6, or 2.7 for weapon 3, times resScaleCam.
			if (uv_weapon == 1)
			{
				aaf = 1.6f;
			}
			if (uv_weapon == 2)
			{
				aaf = 1.6f;
			}
			if (uv_weapon == 3)
			{
				aaf = 2.7f;
			}
			aaf *= resScaleCam;
			cntAdjustX = 0f;
			cntAdjustY = 0f;
			bbf = 0f - worldMouse.x * (1280f * aaf - 1280f) / 1280f;
			ccf = 0f - worldMouse.y * (720f * aaf - 720f) / 720f;
			aa = 2;
			if (hub != 9)
			{
				aa = 1;
			}
			if (aa == 2)
			{
				// In hub 9, dragging with the pointer at x 4 or less pans the view 220 units per
				// world unit, opposite to the drag. A jump of more than 1 unit between frames is
				// not applied, as on a fresh press.
				if (pressed == 2)
				{
					if (worldMouse.x <= 4f)
					{
						if (holdAimX != 0f)
						{
							bbf = Mathf.Abs(worldMouse.x - holdAimX);
							if (bbf <= 1f)
							{
								cntSx += (worldMouse.x - holdAimX) * -2.2f * 100f;
								cntSy += (worldMouse.y - holdAimY) * -2.2f * 100f;
							}
						}
						if (worldMouse.x <= 4f)
						{
							holdAimX = worldMouse.x;
							holdAimY = worldMouse.y;
						}
					}
				}
				else
				{
					holdAimX = 0f;
					holdAimY = 0f;
				}
			}
		}
		else
		{
			// Without aiming the zoom is 1.2, or 1.1 on level 1. Free look in hub 9 needs act 1
			// and no dialogue, or one of the crane and scope levels, whose wind is added to the
			// pan.
			aaf = 1.2f;
			if (lvl == 1)
			{
				aaf = 1.1f;
			}
			aaf *= resScaleCam;
			aa = 1;
			cntAdjustX = 0f;
			cntAdjustY = 0f;
			if (pausedd == 1)
			{
				if (hub == 9 && dialOn == 0f && act == 1)
				{
					aa = 2;
				}
				if (hub == 9 && lvl == 33 && uv_item_83 == 2)
				{
					aa = 2;
					cntAdjustX = windCraneX;
					cntAdjustY = windCraneY;
				}
				if (hub == 9 && lvl == 34)
				{
					aa = 2;
					cntAdjustX = windCraneX;
					cntAdjustY = windCraneY;
				}
				if (hub == 9 && lvl == 35)
				{
					aa = 2;
					cntAdjustX = windCraneX * 0.3f;
					cntAdjustY = windCraneY * 0.3f;
				}
				if (hub == 9 && lvl == 36)
				{
					aa = 2;
					cntAdjustX = windCraneX * 0.5f;
					cntAdjustY = windCraneY * 0.5f;
				}
			}
			if (aa == 2)
			{
				// With obOn 0, dragging pans 100 units per world unit. Otherwise the view follows
				// the cursor toward -x(zoom - 1), eased 20% per frame plus the wind. Example: zoom
				// 1.2 and cursor x 300 give -300 x 256 / 1280 = -60.
				if (obOn == 0)
				{
					if (pressed == 2)
					{
						if (holdAimX != 0f)
						{
							cntSx += (worldMouse.x - holdAimX) * 100f;
							cntSy += (worldMouse.y - holdAimY) * 100f;
						}
						holdAimX = worldMouse.x;
						holdAimY = worldMouse.y;
					}
					else
					{
						holdAimX = 0f;
						holdAimY = 0f;
					}
				}
				else
				{
					bbf = 0f - cursor.transform.localPosition.x * (1280f * aaf - 1280f) / 1280f;
					ccf = 0f - cursor.transform.localPosition.y * (720f * aaf - 720f) / 720f;
					cntSx += (bbf - cntSx) * 0.2f + cntAdjustX;
					cntSy += (ccf - cntSy) * 0.2f + cntAdjustY;
				}
			}
		}
		// Menu hubs 2, 3, 20 and 21 use zoom 1 times resScaleCam and a centred view.
		if (hub == 2 || hub == 3 || hub == 20 || hub == 21)
		{
			aaf = 1f;
			aaf *= resScaleCam;
			cntSx = 0f;
			cntSy = 0f;
		}
		if (zoomed != Mathf.Round(aaf * 10f) / 10f)
		{
			// zoomed eases 10% of the way toward aaf and scales cntBoxx to match.
			zoomed += (aaf - zoomed) * 0.1f;
			cntBoxx.transform.localScale = new Vector3(zoomed, zoomed, 1f);
		}
		// Pan limits are half the extra width and height added by zoom, minus resAdjust. Zoom 1.2
		// gives 1280 x 0.2 / 2 = 128, so cntSx stays between -128 + resAdjustX and 128 -
		// resAdjustX. Aiming adds 640 and 360 more.
		bbf = (1280f * aaf - 1280f) / 2f;
		ccf = (720f * aaf - 720f) / 2f;
		if (povOn)
		{
			bbf += 640f;
			ccf += 360f;
		}
		aaf = bbf * -1f + resAdjustX;
		if (cntSx < aaf)
		{
			cntSx = aaf;
		}
		aaf = bbf - resAdjustX;
		if (cntSx > aaf)
		{
			cntSx = aaf;
		}
		aaf = ccf * -1f + resAdjustY;
		if (cntSy < aaf)
		{
			cntSy = aaf;
		}
		aaf = ccf - resAdjustY;
		if (cntSy > aaf)
		{
			cntSy = aaf;
		}
		// cntBoxx moves 20% of the way to the clamped pan each frame.
		aaf = (cntSx - cntBoxx.transform.localPosition.x) * 0.2f;
		bbf = (cntSy - cntBoxx.transform.localPosition.y) * 0.2f;
		cntBoxx.transform.localPosition += new Vector3(aaf, bbf, 0f);
		// Shake decays by 1 per second and adds a random offset of up to 3 x shake on each axis,
		// applied after the easing.
		if (pausedd == 1 && shake > 0f)
		{
			shake -= 1f * Time.deltaTime;
			aaf = Random.Range(shake * -1f, shake * 1f) * 3f;
			bbf = Random.Range(shake * -1f, shake * 1f) * 3f;
			cntBoxx.transform.position += new Vector3(aaf, bbf, 0f);
		}
	}

	/// <summary>
	/// Stores a keypad digit for the level 46 block to use on the next Update; a second call before
	/// then replaces it.
	/// </summary>
	public void keyChestGo(int nb) { keyChest = nb; }
}
