/*
 * Restores the scene objects of the current level from the saved progress values each time
 * checkCustomState runs. It first brings the looping sounds up to date through checkSfxLoop, then
 * branches on lvl, showing or hiding entries of boxx and anims, moving or scaling some of them,
 * and starting GAF clips through gafGo. A few levels also reset timers, counters and flags that
 * level logic elsewhere reads. checkSfxLoop keeps one remembered state field per looping sound and
 * calls sfxGo only when the wanted state differs. infoGo and clearMoving are small helpers that
 * reset the info text and the ten moving slots.
 */
using GAF.Core;
using System;
using UnityEngine;
public partial class progAll : MonoBehaviour {
	/// <summary>
	/// Every level block is independent, but within a block later statements can undo earlier ones,
	/// so the order of the ifs decides the final state.
	/// </summary>
	public void checkCustomState() {
		// Runs first because it writes aa; the level 35 and 36 branches below assign aa again
		// before reading it, so they do not see the sound values.
		checkSfxLoop();
		if (lvl == 1) {
			// Example: at storyStade 3 the two part_1 clips are not started, and boxx[1] stays
			// shown because 3 is still at most 4.
			if (uv_storyStade <= 2) {
		        gafGo(0, "part_1", true, true, true);
		        gafGo(1, "part_1", true, true, true);
			}
			if (uv_storyStade <= 4) {
				boxx[0].SetActive(false);
				boxx[1].SetActive(true);
			} else {
				boxx[0].SetActive(true);
				boxx[1].SetActive(false);
			}
		}
		if (lvl == 2) {
	        gafGo(2, "part_1", true, true, true);
		}
		if (lvl == 4) {
			// anims[12] is only switched on here, never off, so past stage 2 it keeps whatever
			// state it already had.
			if (uv_storyStade <= 2) {
				anims[12].SetActive(true);
			}
			if (uv_storyStade <= 7) {
				anims[11].SetActive(true);
				anims[13].SetActive(false);
				boxx[75].SetActive(false);
				boxx[76].SetActive(false);
				boxx[77].SetActive(false);
			} else {
				anims[11].SetActive(false);
				anims[13].SetActive(true);
				boxx[75].SetActive(true);
				boxx[76].SetActive(true);
				boxx[77].SetActive(true);
			}
		}
		if (lvl == 7) {
			// At stage 12 and above clip 15 is started at part_3 instead; at stage 11 neither
			// label is requested.
			if (uv_storyStade <= 10) {
		        gafGo(15, "part_1", false, false, true);
			}
			if (uv_storyStade <= 11) {
				boxx[3].SetActive(false);
			} else {
				boxx[3].SetActive(true);
		        gafGo(15, "part_3", false, false, true);
			}
		}
		if (lvl == 9) {
			// The two tests overlap, so order matters: at stage 6 the first block shows boxx[4]
			// and the second hides it again while showing boxx[12].
			if (uv_storyStade <= 1) {
		        gafGo(19, "part_1", true, false, true);
				boxx[4].SetActive(false);
			} else {
				boxx[4].SetActive(true);
			}
			if (uv_storyStade >= 6) {
		        gafGo(19, "part_2", false, false, true);
				boxx[4].SetActive(false);
				boxx[12].SetActive(true);
			} else {
				boxx[12].SetActive(false);
			}
		}
		if (lvl == 11) {
	        gafGo(16, "part_1", false, false, true);
		}
		if (lvl == 12) {
			// Three ranges: below 3 both objects are hidden, exactly 3 shows both, and any higher
			// value shows only boxx[5].
			if (uv_item_14 < 3) {
				boxx[5].SetActive(false);
				boxx[6].SetActive(false);
			} else if (uv_item_14 == 3) {
				boxx[5].SetActive(true);
				boxx[6].SetActive(true);
			} else {
				boxx[5].SetActive(true);
				boxx[6].SetActive(false);
			}
			if (uv_item_15 == 1) {
				boxx[9].SetActive(true);
			} else {
				boxx[9].SetActive(false);
			}
		}
		if (lvl == 13) {
			if (!povOnPerso) {
				boxx[7].SetActive(true);
			} else {
				boxx[7].SetActive(false);
			}
		}
		if (lvl == 14) {
			// Trace for uv_item_20: at 1 both clips start part_1, boxx[21] hides and boxx[8]
			// shows; at 4 boxx[8] hides and clip 18 gets part_2; at 5 boxx[8] hides, clip 18 gets
			// part_3 and boxx[11] shows.
			if (uv_item_20 == 1) {
		        gafGo(17, "part_1", true, false, true);
		        gafGo(18, "part_1", true, false, true);
			}
			if (uv_item_20 == 1) {
				boxx[21].SetActive(false);
			} else {
				boxx[21].SetActive(true);
			}
			if (uv_item_20 >= 4) {
				boxx[8].SetActive(false);
			} else {
				boxx[8].SetActive(true);
			}
			if (uv_item_20 == 4) {
		        gafGo(18, "part_2", false, false, true);
			}
			if (uv_item_20 == 5) {
		        gafGo(18, "part_3", false, false, true);
				boxx[11].SetActive(true);
			} else {
				boxx[11].SetActive(false);
			}
		}
		if (lvl == 15) {
	        // Uses the GAF baked clip directly to hold clip 17 still on its first frame.
	        anims[17].GetComponent<GAFBakedMovieClip>().gotoAndStop(1);
		}
		// This level is handled only during story 4; in any other story nothing here runs.
		if (lvl == 16 && uv_story == 4) {
			if (uv_storyStade <= 1) {
		        gafGo(20, "part_1", true, false, true);
	            anims[20].GetComponent<GAFBakedMovieClip>().gotoAndPlay(1);
			} else {
				anims[20].SetActive(false);
			}
		}
		if (lvl == 17) {
			if (uv_storyStade <= 4) {
				// The position is set only at stage 4 or below; later stages leave boxx[20]
				// wherever it already is.
				boxx[20].transform.localPosition = new Vector3(-28f, -50f, 0f);
			}
			// Values 1 to 3 each show exactly one of boxx[17], [18], [19]; any other value leaves
			// all three untouched.
			if (uv_item_24 == 1) {
				boxx[17].SetActive(true);
				boxx[18].SetActive(false);
				boxx[19].SetActive(false);
			}
			if (uv_item_24 == 2) {
				boxx[17].SetActive(false);
				boxx[18].SetActive(true);
				boxx[19].SetActive(false);
			}
			if (uv_item_24 == 3) {
				boxx[17].SetActive(false);
				boxx[18].SetActive(false);
				boxx[19].SetActive(true);
			}
			if (uv_storyStade == 5) {
				boxx[22].SetActive(false);
			} else {
				boxx[22].SetActive(true);
			}
			if (uv_storyStade >= 6) {
				boxx[89].SetActive(false);
				boxx[23].SetActive(false);
				boxx[24].SetActive(false);
				boxx[25].SetActive(true);
			} else {
				boxx[89].SetActive(true);
				boxx[23].SetActive(true);
				boxx[24].SetActive(true);
				boxx[25].SetActive(false);
			}
		}
		if (lvl == 18) {
			// boxx[13] and boxx[14] are only switched on here; boxx[14] is switched off further
			// down only at stage 5 or below without item 26.
			if (uv_item_25 == 1) {
				boxx[13].SetActive(true);
			}
			if (uv_item_26 == 1) {
				boxx[14].SetActive(true);
			}
			// Up to stage 5 the clip labels follow the items; from stage 6 on, clips 21, 22 and 23
			// all start at part_1 whatever the items are.
			if (uv_storyStade <= 5) {
				if (uv_item_26 == 1) {
			        gafGo(21, "part_1", false, false, true);
				} else {
					boxx[14].SetActive(false);
			        gafGo(21, "part_2", false, false, true);
				}
				if (uv_item_29 == 1) {
					boxx[15].SetActive(true);
					boxx[16].SetActive(false);
				} else {
					boxx[15].SetActive(false);
					boxx[16].SetActive(true);
			        gafGo(24, "part_1", true, true, true);
				}
			} else {
		        gafGo(21, "part_1", false, false, true);
		        gafGo(22, "part_1", false, false, true);
		        gafGo(23, "part_1", false, false, true);
			}
		}
		if (lvl == 19) {
			if (uv_storyStade <= 15) {
				boxx[42].SetActive(false);
				boxx[43].SetActive(false);
				boxx[44].SetActive(true);
			} else {
				boxx[42].SetActive(true);
				boxx[43].SetActive(true);
				boxx[44].SetActive(false);
			}
		}
		if (lvl == 20) {
			// boxx[26] is shown at stage 7 only, while boxx[27] stays shown from stage 8 on.
			if (uv_storyStade == 7) {
				boxx[26].SetActive(true);
			} else {
				boxx[26].SetActive(false);
			}
			if (uv_storyStade >= 8) {
				boxx[27].SetActive(true);
			} else {
				boxx[27].SetActive(false);
			}
			// Trace: at stage 12 boxx[30] and anims[31] show and boxx[33] hides; at stage 14
			// anims[31] and, in the next block, anims[30] hide; at stage 15 anims[30] shows again
			// while anims[31] stays hidden.
			if (uv_storyStade >= 10) {
				if (uv_storyStade >= 14) {
					boxx[30].SetActive(true);
					boxx[33].SetActive(false);
					anims[31].SetActive(false);
				} else {
					boxx[30].SetActive(true);
			        gafGo(30, "part_4", true, true, true);
					boxx[33].SetActive(false);
					anims[31].SetActive(true);
			        gafGo(31, "part_2", true, true, true);
				}
			} else {
				boxx[30].SetActive(false);
				boxx[33].SetActive(true);
				anims[31].SetActive(false);
			}
			if (uv_storyStade >= 10) {
				if (uv_storyStade == 14) {
					anims[30].SetActive(false);
				} else {
			        gafGo(30, "part_4", true, true, true);
					anims[30].SetActive(true);
				}
			} else {
				anims[30].SetActive(false);
			}
			if (uv_storyStade >= 10) {
				boxx[31].SetActive(false);
				boxx[32].SetActive(false);
			} else {
				boxx[31].SetActive(true);
				boxx[32].SetActive(true);
			}
			if (uv_storyStade <= 9) {
				// The negative x scale mirrors boxx[41] horizontally up to stage 9; from stage 10
				// the same size is used unmirrored.
				boxx[41].transform.localScale = new Vector3(-0.238f, 0.238f, 1f);
			} else {
				boxx[41].transform.localScale = new Vector3(0.238f, 0.238f, 1f);
			}
			if (uv_story <= 4) {
				boxx[66].SetActive(false);
			} else {
				boxx[66].SetActive(true);
			}
		}
		if (lvl == 21) {
			if (uv_item_34 == 1) {
		        gafGo(29, "part_1", true, false, true);
			}
			if (uv_item_34 == 2) {
		        gafGo(29, "part_2", true, false, true);
			}
			if (uv_item_34 == 3 && uv_story == 5) {
		        gafGo(29, "part_4", true, false, true);
			}
		}
		if (lvl == 22) {
			// These three states are set unconditionally at the start of the block, so the
			// branches below begin from a known state; boxx[28] can still be hidden again at stage
			// 14 and later.
			boxx[91].SetActive(false);
			boxx[28].SetActive(true);
			anims[34].SetActive(false);
			// boxx[29] shows only when both hold: stage 10 or later and item 31 equal to 1.
			if (uv_storyStade <= 9 || uv_item_31 != 1) {
				boxx[29].SetActive(false);
			} else {
				boxx[29].SetActive(true);
			}
			if (uv_storyStade <= 13) {
		        gafGo(25, "part_1", true, true, true);
		        gafGo(26, "part_1", true, true, true);
		        gafGo(27, "part_1", true, true, true);
		        gafGo(28, "part_1", true, true, true);
			}
			// Before stage 9 the four clips are switched back on and two of them are put back to
			// fixed starting positions.
			if (uv_storyStade < 9) {
				anims[25].SetActive(true);
				anims[26].SetActive(true);
				anims[27].SetActive(true);
				anims[28].SetActive(true);
				anims[27].transform.localPosition = new Vector3(-209f, -118f, 0f);
				anims[28].transform.localPosition = new Vector3(365f, -200f, 0f);
			}
			// From stage 14 the two views differ: with povOnPerso false the four clips are hidden,
			// otherwise boxx[28] is hidden instead.
			if (uv_storyStade >= 14) {
				if (!povOnPerso) {
					anims[25].SetActive(false);
					anims[26].SetActive(false);
					anims[27].SetActive(false);
					anims[28].SetActive(false);
				} else {
					boxx[28].SetActive(false);
				}
			}
			if (uv_storyStade <= 13) {
				boxx[35].SetActive(false);
				boxx[36].SetActive(true);
			} else {
				boxx[35].SetActive(true);
				boxx[36].SetActive(false);
			}
			if (uv_storyStade <= 16) {
				anims[35].SetActive(false);
			} else {
				anims[35].SetActive(true);
		        gafGo(35, "part_4", true, true, true);
			}
			// In story 5 these two objects are not touched here and keep their current state.
			if (uv_story != 5) {
				boxx[79].SetActive(false);
				boxx[80].SetActive(false);
			}
		}
		if (lvl == 23) {
			if (uv_item_47 == 1) {
				boxx[90].SetActive(true);
			} else {
				boxx[90].SetActive(false);
			}
			if (uv_storyStade <= 11) {
		        gafGo(32, "part_1", true, false, true);
		        gafGo(33, "part_1", true, false, true);
			}
			if (uv_storyStade <= 13) {
				boxx[34].SetActive(false);
			} else {
				boxx[34].SetActive(true);
			}
			// In story 5 at stage 11 or below both part_1 and part_2 are requested, with part_2
			// issued last.
			if (uv_story == 5 && uv_storyStade <= 13) {
		        gafGo(32, "part_2", true, false, true);
		        gafGo(33, "part_2", true, false, true);
			}
		}
		if (lvl == 24) {
			// Levels 24, 25, 26, 28 and 39 to 41 share this pattern: with povOnPerso false their
			// clips are shown and started, otherwise hidden.
			if (!povOnPerso) {
				anims[36].SetActive(true);
		        gafGo(36, "part_4", true, true, true);
				anims[39].SetActive(true);
		        gafGo(39, "part_1", true, true, true);
			} else {
				anims[36].SetActive(false);
				anims[39].SetActive(false);
			}
		}
		if (lvl == 25) {
			if (!povOnPerso) {
				anims[37].SetActive(true);
		        gafGo(37, "part_4", true, true, true);
				anims[40].SetActive(true);
		        gafGo(40, "part_1", true, true, true);
			} else {
				anims[37].SetActive(false);
				anims[40].SetActive(false);
			}
		}
		if (lvl == 26) {
			if (!povOnPerso) {
				anims[38].SetActive(true);
		        gafGo(38, "part_4", true, true, true);
				anims[41].SetActive(true);
		        gafGo(41, "part_1", true, true, true);
			} else {
				anims[38].SetActive(false);
				anims[41].SetActive(false);
			}
		}
		if (lvl == 27) {
			// The three positions are set before the retry branch, so its += offsets always start
			// from these base values rather than piling up on each call.
			patrolRun = 1;
	        gafGo(42, "part_1", true, true, true);
	        gafGo(43, "part_1", true, true, true);
	        gafGo(44, "part_1", true, true, true);
	        gafGo(45, "part_1", true, true, true);
	        gafGo(46, "part_1", true, true, true);
			anims[45].transform.localPosition = new Vector3(422f, -117f, 0f);
			anims[46].transform.localPosition = new Vector3(505f, -125f, 0f);
			anims[47].transform.localPosition = new Vector3(-450f, -95f, 0f);
			// The value 2 is set back to 1 here, so this skip applies only once per setting.
			// Example: anims[45] ends at x 1422 and anims[47] at x -250, with storyStade forced to
			// 25.
			if (retrySkipAllen == 2) {
				retrySkipAllen = 1;
				anims[45].transform.localPosition += new Vector3(1000f, 0f, 0f);
				anims[46].transform.localPosition += new Vector3(1000f, 0f, 0f);
				uv_storyStade = 25;
				patrolStade = 4;
				patrolRockTimer = 5f;
				anims[47].transform.localPosition += new Vector3(200f, 0f, 0f);
		        gafGo(44, "part_4", true, false, true);
			}
			patrolTimer = 2f;
	        gafGo(47, "part_1", true, true, true);
	        gafGo(48, "part_1", true, false, true);
		}
		if (lvl == 28) {
			if (!povOnPerso) {
				anims[49].SetActive(true);
		        gafGo(49, "part_4", true, true, true);
				anims[50].SetActive(true);
		        gafGo(50, "part_1", true, true, true);
			} else {
				anims[49].SetActive(false);
				anims[50].SetActive(false);
			}
		}
		if (lvl == 29) {
			// The tests mix item 66, 68 and 69; item 68 equal to 2 hides boxx[65] and selects
			// part_1 for clip 51 whatever item 66 and 69 hold.
			if (uv_item_66 == 1 || uv_item_68 == 2) {
				boxx[65].SetActive(false);
			} else {
				boxx[65].SetActive(true);
			}
			if (uv_item_75 == 1) {
				anims[51].SetActive(true);
			} else {
				anims[51].SetActive(false);
			}
			if (uv_item_69 == 1 || uv_item_68 == 2) {
		        gafGo(51, "part_1", true, false, true);
			} else {
		        gafGo(51, "part_3", true, true, true);
			}
			// anims[52] replaces boxx[45] only when item 69 and item 68 are both 1.
			if (uv_item_69 == 1 && uv_item_68 == 1) {
				anims[52].SetActive(true);
				boxx[45].SetActive(false);
			} else {
				anims[52].SetActive(false);
				boxx[45].SetActive(true);
			}
			if (uv_item_66 == 1) {
		        gafGo(53, "part_1", true, true, true);
			} else {
		        gafGo(53, "part_3", true, true, true);
			}
		}
		if (lvl == 30) {
			checkItemState();
	        gafGo(54, "part_2", true, false, true);
		}
		if (lvl == 31) {
            // Height from two items: with uv_item_82 at 2 and uv_item_81 at 1, aaf is 0 - 35 - 0 =
            // -35, which goes to craneY.
            aaf = 0f - 35f * (uv_item_82 - 1f) - 75f * (uv_item_81 - 1f);
            craneY = aaf;
			// aaf is then reused for the rotation: item 82 values 1, 2 and 3 give 0, 12 and 24.
			if (uv_item_82 == 1) {
				aaf = 0f;
			}
			if (uv_item_82 == 2) {
				aaf = 12f;
			}
			if (uv_item_82 == 3) {
				aaf = 24f;
			}
			craneRot = aaf;
			if (craneOn == 0) {
				anims[58].SetActive(true);
			} else {
				anims[58].SetActive(false);
			}
			// anims[57] shows only while craneOn is 0 and uv_item_75 is not 2; anims[58] depends
			// on craneOn alone.
			if (uv_item_75 == 2 || craneOn != 0) {
				anims[57].SetActive(false);
			} else {
				anims[57].SetActive(true);
			}
			if (uv_item_77 == 1) {
		        gafGo(55, "part_1", true, false, true);
			} else {
		        gafGo(55, "part_3", true, false, true);
			}
	        gafGo(57, "part_2", true, true, true);
	        gafGo(58, "part_1", true, true, true);
		}
		if (lvl == 32) {
			if (uv_item_75 == 1) {
				anims[59].SetActive(true);
			} else {
				anims[59].SetActive(false);
			}
	        gafGo(59, "part_4", true, true, true);
		}
		if (lvl == 33) {
	        gafGo(60, "part_1", true, true, true);
	        gafGo(61, "part_1", false, false, true);
			if (uv_item_75 == 1) {
				anims[65].SetActive(true);
			} else {
				anims[65].SetActive(false);
			}
			if (uv_item_83 == 1) {
				boxx[59].SetActive(false);
			} else {
				boxx[59].SetActive(true);
			}
		}
		if (lvl == 34) {
			// The wind offsets are cleared on entering levels 34, 35 and 36.
			windCraneX = 0f;
			windCraneY = 0f;
			if (uv_item_75 == 1) {
				anims[64].SetActive(true);
			} else {
				anims[64].SetActive(false);
			}
		}
		if (lvl == 35) {
			windCraneX = 0f;
			windCraneY = 0f;
			// uv_item_75 takes priority: aa becomes 1 if it is 1, else 2 if uv_item_81 is 1, else
			// 3; that number picks the label part_1 to part_3.
			if (uv_item_75 == 1) {
				aa = 1;
			} else if (uv_item_81 == 1) {
				aa = 2;
			} else {
				aa = 3;
			}
	        gafGo(62, "part_" + aa, true, true, true);
			// boxx[64] shows only when aa is 1 or 2 and uv_item_80 is 3.
			if (aa == 3 || uv_item_80 != 3) {
				boxx[64].SetActive(false);
			} else {
				boxx[64].SetActive(true);
			}
		}
		if (lvl == 36) {
			windCraneX = 0f;
			windCraneY = 0f;
			// Only the pair 2 and 3 gets the fixed scale 2.4 at offset (270, 340). Otherwise, for
			// example items 2 and 2, aaf is 0.8 + 0.1 + 0.1 = 1.0 and the offset is (0, 0).
			if (uv_item_81 == 2 && uv_item_82 == 3) {
				aaf = 2.4f;
				bbf = 1.8f;
				ccf = 270f;
				ddf = 340f;
			} else {
				aaf = 0.8f + (uv_item_81 - 1) * 0.1f + (uv_item_82 - 1) * 0.1f;
				bbf = 1f + (uv_item_81 - 1) * 0.05f + (uv_item_82 - 1) * 0.05f;
				ccf = 0f;
				ddf = 0f;
			}
            boxx[63].transform.localScale = new Vector3(aaf, aaf, 1);
            boxx[63].transform.localPosition = new Vector3(ccf, ddf, 1);
			// The label follows uv_item_84, shifted by 2 when uv_item_80 is 3, so item 84 at 1
			// gives part_1 or part_3.
			aa = uv_item_84;
			if (uv_item_80 == 3) {
				aa = aa + 2;
			}
	        gafGo(63, "part_" + aa, true, true, true);
		    // The start frame is picked at random inside a 356-frame band per value of uv_item_84;
		    // Unity's integer Random.Range excludes 350, so item 84 at 2 gives 358 to 705, and
		    // 1070 to 1417 when 712 is added.
		    aaU = (uint)((uv_item_84 - 1) * 356 + UnityEngine.Random.Range(2, 350));
			if (uv_item_80 == 3) {
			    aaU = aaU + 712;
			}
	        gafGoFrame(63, aaU);
		}
		if (lvl == 37) {
			gafGo(66, "part_1", false, false, true);
			gafGo(67, "part_2", true, true, true);
			// Clip 66 first gets part_1, and part_2 is issued after it only in the non-povOnPerso
			// view while menaceCooling has run out.
			if (!povOnPerso) {
				anims[66].SetActive(true);
				if (menaceCooling <= 0f) {
					gafGo(66, "part_2", true, true, true);
				}
			} else {
				anims[66].SetActive(false);
			}
		}
		if (lvl == 38) {
			// Entering this level resets the helicopter sequence, timer and explosion sound
			// setting before any of them run.
			helicopterStade = 1;
			helicopterTimer = 7f;
	        gafGo(70, "part_1", true, false, true);
	        gafGo(71, "part_1", true, true, true);
	        gafGo(72, "part_1", true, true, true);
			boxx[68].SetActive(true);
			boxx[69].SetActive(true);
			boxx[69].SetActive(false);
			boxx[70].SetActive(false);
			boxx[71].SetActive(true);
			anims[72].SetActive(false);
			explosionSndGo = 2;
			uv_item_85 = 1;
			// Tints clip 70 with a fixed colour and a zero offset through the GAF clip.
			anims[70].GetComponent<GAFBakedMovieClip>().setColorAndOffset(new Color(0.46f, 0.65f, 0.97f), Vector4.zero);
		}
		if (lvl == 39) {
			if (!povOnPerso) {
				anims[73].SetActive(true);
				anims[74].SetActive(true);
		        gafGo(73, "part_1", true, true, true);
			} else {
				anims[73].SetActive(false);
				anims[74].SetActive(false);
			}
		}
		if (lvl == 40) {
			if (!povOnPerso) {
				anims[75].SetActive(true);
				anims[76].SetActive(true);
		        gafGo(75, "part_1", true, true, true);
			} else {
				anims[75].SetActive(false);
				anims[76].SetActive(false);
			}
		}
		if (lvl == 41) {
			if (!povOnPerso) {
				anims[77].SetActive(true);
				anims[78].SetActive(true);
		        gafGo(77, "part_1", true, true, true);
			} else {
				anims[77].SetActive(false);
				anims[78].SetActive(false);
			}
		}
		if (lvl == 42) {
			gafGo(81, "part_1", true, true, true);
			// lugShots is reset to 1 on each entry; clips 79 and 80 switch labels together on
			// uv_item_89.
			lugShots = 1;
			if (uv_item_89 == 1) {
		        gafGo(79, "part_1", true, true, true);
		        gafGo(80, "part_1", true, false, true);
			} else {
		        gafGo(79, "part_4", true, true, true);
		        gafGo(80, "part_6", true, false, true);
			}
		}
		if (lvl == 43) {
			if (uv_item_88 == 1) {
				boxx[72].SetActive(true);
			} else {
				boxx[72].SetActive(false);
			}
	        gafGo(82, "part_1", true, true, true);
	        gafGo(83, "part_1", true, true, true);
	        // The label is built from the item value, so uv_item_89 at 2 requests part_2.
	        gafGo(84, "part_" + uv_item_89, true, false, true);
			if (uv_item_89 == 1) {
				boxx[73].SetActive(false);
			} else {
				boxx[73].SetActive(true);
			}
		}
		if (lvl == 44) {
			boxx[74].SetActive(false);
			// boxx[74] is hidden and also moved to y 1020, so it starts from there when shown
			// again.
			boxx[74].transform.localPosition = new Vector3(0, 1020, 0);
		}
		if (lvl == 45) {
			cursorTimer = 10f;
	        gafGo(91, "part_1", true, false, true);
			boxx[87].SetActive(false);
			boxx[88].SetActive(false);
		}
		if (lvl == 47) {
			if (uv_item_70 == 1 && uv_weapon_3 == 1) {
				boxx[47].SetActive(true);
			} else {
				boxx[47].SetActive(false);
			}
		}
		if (lvl == 48) {
			// Each of boxx[83] to [86] is hidden once its item or weapon value is 1 and shown
			// otherwise.
			if (uv_item_92 == 1) {
				boxx[83].SetActive(false);
			} else {
				boxx[83].SetActive(true);
			}
			if (uv_weapon_1 == 1) {
				boxx[84].SetActive(false);
			} else {
				boxx[84].SetActive(true);
			}
			if (uv_weapon_2 == 1) {
				boxx[85].SetActive(false);
			} else {
				boxx[85].SetActive(true);
			}
			if (uv_weapon_3 == 1) {
				boxx[86].SetActive(false);
			} else {
				boxx[86].SetActive(true);
			}
			// All three markers are hidden first and then only the one matching uv_weapon is
			// shown; any uv_weapon outside 1 to 3 leaves all three hidden.
			interrBoxx[63].SetActive(false);
			interrBoxx[64].SetActive(false);
			interrBoxx[65].SetActive(false);
			if (uv_weapon == 1) {
				interrBoxx[63].SetActive(true);
			}
			if (uv_weapon == 2) {
				interrBoxx[64].SetActive(true);
			}
			if (uv_weapon == 3) {
				interrBoxx[65].SetActive(true);
			}
		}
	}
	/// <summary>
	/// Each block sets aa to 1, or to 2 when its level condition holds, and passes aa - 1, so 0 or
	/// 1, to sfxGo.
	/// </summary>
	public void checkSfxLoop() {
		aa = 1;
		if (lvl == 6 && uv_item_10 != 1) {
			aa = 2;
		}
		// The sfxLoopOn field remembers the last value sent, so calling this again in the same
		// level does not call sfxGo again; only a change does.
		if (sfxLoopOn_34 != aa) {
			sfxLoopOn_34 = aa;
			sfxGo(34, aa-1, true, 0);
		}
		aa = 1;
		if (lvl == 12) {
			aa = 2;
		}
		if (sfxLoopOn_47 != aa) {
			sfxLoopOn_47 = aa;
			sfxGo(47, aa-1, true, 0);
		}
		aa = 1;
		if (lvl == 18 && uv_item_27 == 2) {
			aa = 2;
		}
		if (sfxLoopOn_63 != aa) {
			sfxLoopOn_63 = aa;
			sfxGo(63, aa-1, true, 0);
		}
		aa = 1;
		// This loop needs three things at once: one of levels 20, 21 or 23, story 4, and stage 9
		// or later.
		if (lvl == 20 || lvl == 21 || lvl == 23) {
			if (uv_story == 4 && uv_storyStade >= 9) {
				aa = 2;
			}
		}
		if (sfxLoopOn_74 != aa) {
			sfxLoopOn_74 = aa;
			sfxGo(74, aa-1, true, 0);
		}
		aa = 1;
		if (lvl == 33 && uv_item_83 == 2) {
			aa = 2;
		}
		if (sfxLoopOn_101 != aa) {
			sfxLoopOn_101 = aa;
			sfxGo(101, aa-1, true, 0);
		}
		aa = 1;
		if (lvl == 34 || lvl == 35 || lvl == 36) {
			aa = 2;
		}
		if (sfxLoopOn_104 != aa) {
			sfxLoopOn_104 = aa;
			sfxGo(104, aa-1, true, 0);
		}
		aa = 1;
		if (lvl == 39 || lvl == 40) {
			aa = 2;
		}
		if (sfxLoopOn_114 != aa) {
			sfxLoopOn_114 = aa;
			sfxGo(114, aa-1, true, 0);
		}
		aa = 1;
		// Level 12 turns on both loop 47 and loop 132, since each is checked on its own.
		if (lvl == 9 || lvl == 12) {
			aa = 2;
		}
		if (sfxLoopOn_132 != aa) {
			sfxLoopOn_132 = aa;
			sfxGo(132, aa-1, true, 0);
		}
		aa = 1;
		if (lvl == 24 || lvl == 25) {
			aa = 2;
		}
		if (sfxLoopOn_134 != aa) {
			sfxLoopOn_134 = aa;
			sfxGo(134, aa-1, true, 0);
		}
		aa = 1;
		if (lvl == 39 || lvl == 40 || lvl == 41 || lvl == 42 || lvl == 43) {
			aa = 2;
		}
		if (sfxLoopOn_137 != aa) {
			sfxLoopOn_137 = aa;
			sfxGo(137, aa-1, true, 0);
		}
	}
	public void infoGo(int nb) {
    	// The text from tx is wrapped in square brackets, and infoTimer is reset to infoTimerSt on
    	// every call.
    	infoTxx = "[ " + tx(nb, 1, 1) + " ]";
    	infoTimer = infoTimerSt;
		sfxGo(140, 1, false, 0);
	}
	public void clearMoving() {
    	movingMcNb = 0;
    	// Slots 0 to 9 are reset, so the three moving arrays need at least ten entries.
    	for (ii = 0; ii <= 9; ii++) {
    		movingMcOn[ii] = 1f;
    		movingMcX[ii] = 0f;
    		movingMcY[ii] = 0f;
    	}
    }
}
