/*
 * Switches screens, plays sounds and animations, and sets which objects each level shows, all
 * through fields shared across the partial class. switchHub hides the current screen and shows the
 * new one. Screen numbers start at 1, so screen n is hubs[n-1]. It then runs setup for that
 * screen, which can load or save progress, play transitions through gafGo, play sounds through
 * sfxGo, or move to level 51. sfxGo adds a new AudioSource to sfxBox for each one-shot sound, and
 * keeps looping sources in per-number fields so a later call can destroy them. checkItemState
 * reads the uv_item values for the current lvl and shows, hides or sets animation sequences to
 * match, so it must run after lvl and those values are set.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.Networking;
using UnityEngine.Windows;
using Newtonsoft.Json;
using GAF.Core;
using GAFInternal.Core;



public partial class progAll : MonoBehaviour
{

	public void switchHub(int nb){

		// Screens 18, 12, 15 and 21 request an interstitial through AdsManagerInfo with an empty
		// callback, and the switch code continues straight after the request.
		if(nb == 18){
			Debug.Log("打开设置=====================");
			AdsManagerInfo.Instance.AddInsertScreenAds(() =>
            {
            });
		}
		if(nb == 12){
			Debug.Log("游戏失败=================================");
			AdsManagerInfo.Instance.AddInsertScreenAds(() =>
            {
            });
		}

		// hub still holds the old screen number here, so this clears the voice input text when
		// screen 9 is being left.
		if (hub == 9)  dialBoxxTxx.GetComponent<Text>().text = string.Empty; //输入语音
		
		// Hiding comes before showing, so switching to the current number leaves that screen
		// visible. For example, going from 3 to 9 hides hubs[2] and shows hubs[8].
		hubs[hub - 1].SetActive(false);
		hub = nb;
		hubs[hub - 1].SetActive(true);

		// 主菜单
		if (nb == 2)
        {
			cursorTimer = 3;

			// When saved, the language and rating values overwrite the in-memory ones every time
			// the main menu opens.
			if (PlayerPrefs.HasKey("language"))
            {
				Debug.Log("设置语言---------------------");
				language = PlayerPrefs.GetInt("language");
            }

			if (PlayerPrefs.HasKey("rateGame"))
			{
				rateGame = PlayerPrefs.GetInt("rateGame");
			}
		}

		if (hub == 3)
		{
			cursorTimer = 0.1f;
			loadGo();
			// aab is shared scratch; element 10 is shown unless uv_newHideout is 1.
			aab = true;
			if (uv_newHideout == 1) aab = false;

			interrBoxx[10].SetActive(aab);

			interrBoxx[11].GetComponent<Text>().text = string.Empty;
		}

		if (hub == 6) {
			// Turning element 61 off and on again re-runs its enable logic even when it was
			// already active.
			interrBoxx[61].SetActive(false);
			interrBoxx[61].SetActive(true);
		}
		if (hub == 9)
		{
			gafGo(90, "part_1", true, false, true);

			// Resets the three hit-curve timers and alphas, indices 0 to 2.
			ii = 0; while (ii <= 2)
			{
				hitedCurveTimer[ii] = 0;
				hitedCurveAlpha[ii] = 0;
				ii++;
			}

			if(uv_story == 2){
				anims[89].SetActive(false);
			}
			else{
				anims[89].SetActive(false);
			}
			
			// Element 12 is hidden and moved to y 1100 unless the story is at 7 with stade 8 or
			// higher.
			if(uv_story != 7 || uv_storyStade < 8){
				interrBoxx[12].SetActive(false);
				interrBoxx[12].transform.localPosition = new Vector3(0, 1100, 0);
			}

			ii = 0; while (ii < tutoBoxx.Length)
			{
				tutoBoxx[ii].SetActive(false);
				ii ++;
			}
			// Levels 49 and 50 start the shooting range: a weapon of 0 becomes 2, the timer starts
			// at 6, and that starting value is kept in shootingRangeTimerMem.
			if (lvl==49 || lvl==50)
			{
				if(uv_weapon == 0){
					uv_weapon = 2;
				}

				shootingRangeStade = 1;
				shootingRangeTimer = 6;
				shootingRangeTimerMem = shootingRangeTimer;
				interrBoxx[52].SetActive(true);

				// aaf takes the rank saved for the chosen weapon. Rank 1 shows A, 6 shows F and 0
				// shows NONE; for example, weapon 3 with uv_hideoutRank_3 of 2 gives "[ B ]". A
				// value outside these leaves ee or aaf as they were before.
				if(uv_weapon == 1){
					aaf = uv_hideoutRank_1;
				}
				if(uv_weapon == 2){
					aaf = uv_hideoutRank_2;
				}
				if(uv_weapon == 3){
					aaf = uv_hideoutRank_3;
				}

				if(aaf == 0){
					ee = "NONE";
				}
				if(aaf == 6){
					ee = "F";
				}
				if(aaf == 5){
					ee = "E";
				}
				if(aaf == 4){
					ee = "D";
				}
				if(aaf == 3){
					ee = "C";
				}
				if(aaf == 2){
					ee = "B";
				}
				if(aaf == 1){
					ee = "A";
				}

				interrBoxx[53].GetComponent<Text>().text = "[ "+ee+" ]";
				
			}
			else
			{
				interrBoxx[52].SetActive(false);
			}
			
			interrBoxx[55].SetActive(false);
			interrBoxx[56].SetActive(false);
			interrBoxx[57].SetActive(false);
		}

		if (hub == 10)
		{
			refreshAllItemTimer = 0.2f;

			// 模拟观看广告
			if (uv_tuto_2 == 3 && lvl <= 1 && uv_storyStade <= 4)
            {
				interrBoxx[41].SetActive(true);
            }
			else
            {
				interrBoxx[41].SetActive(false);
			}
		}

		if(hub == 13){
			// Progress is saved before screen 13 appears. Elements 33 to 35 are all hidden, then
			// one is shown by offset, so weaponUnlocked 1 shows element 33.
			saveGo();

			interrBoxx[33].SetActive(false);
			interrBoxx[34].SetActive(false);
			interrBoxx[35].SetActive(false);
			interrBoxx[weaponUnlocked+32].SetActive(true);
			
			sfxGo(95);
			sfxGo(19);

			transitionGo(3);
			interrBoxx[36].GetComponent<Animator>().Play(0);
		}

		if(hub == 15){

			Debug.Log("游戏成功=================================");
			AdsManagerInfo.Instance.AddInsertScreenAds(() =>
            {
            });

			// Resets the result sequence and hides the listed elements before moving to level 51.
			resultStade = 0;
			resultTimer = 0f;
			transitionGo(4);
			interrBoxx[1].SetActive(false);
			interrBoxx[2].SetActive(false);
			interrBoxx[3].SetActive(false);
			interrBoxx[4].SetActive(false);
			interrBoxx[5].SetActive(false);
			interrBoxx[6].SetActive(false);
			interrBoxx[7].SetActive(false);
			interrBoxx[8].SetActive(false);
			interrBoxx[9].SetActive(false);
			interrBoxx[37].SetActive(false);
			interrBoxx[38].SetActive(false);
			interrBoxx[39].SetActive(false);

			switchLvl(51);
		}

		if(hub == 16){
			
			aa = uv_story;

			// Chapters up to 7 get a "- word n -" title built from tx(2,1,1) and the number; later
			// chapters leave that line empty. The second line always comes from tx with the
			// chapter as its first argument.
			if (aa <= 7)
			{
				chapterTxxBoxx_1.GetComponent<Text>().text = "- "+tx(2,1,1)+" " + aa.ToString() + " -";
			}
			else
            {
				chapterTxxBoxx_1.GetComponent<Text>().text = string.Empty;
			}
			chapterTxxBoxx_2.GetComponent<Text>().text = tx(aa,2,5);
		}

		if (hub == 20){
			interrBoxx[27].transform.localPosition = new Vector3(0,-450,0);
		}
		if (hub == 21){
			Debug.Log("选择关卡=====================");
			AdsManagerInfo.Instance.AddInsertScreenAds(() =>
            {
            });
			interrBoxx[62].SetActive(true);
		}
		
		// Called last, so it sees the new hub value.
		checkSfxLoop();
		
	}

	/// <summary>
	/// Cycles wpUsed through 1 to 3 with wrap-around: left from 1 gives 3, right from 3 gives 1.
	/// </summary>
	public void switchGun(bool left){
		if(left){
			wpUsed --;
			if(wpUsed < 1){
				wpUsed = 3;
			}
		}
		else{
			wpUsed ++;
			if(wpUsed > 3){
				wpUsed = 1;
			}
		}

		updateGunName();

		sfxGo(4, 1, true, 0);
	}
	public void updateGunName(){
		// gunNameArray starts with an empty entry so wpUsed indexes it directly; the label updates
		// only while hub 7 is shown.
		ee = gunNameArray[wpUsed];
		if(hub == 7){
			hub7_txx_1.GetComponent<Text>().text = "" +ee+ "";
		}
	}
	/// <summary>
	/// Same wrap-around cycle as switchGun, for shootingDif within 1 to 3.
	/// </summary>
	public void switchShootingDif(bool left){
		if(left){
			shootingDif --;
			if(shootingDif < 1){
				shootingDif = 3;
			}
		}
		else{
			shootingDif ++;
			if(shootingDif > 3){
				shootingDif = 1;
			}
		}

		updateShootingDif();

		sfxGo(4, 0, true, 0);
	}
	public void updateShootingDif(){
		// difNameArray starts with an empty entry, so shootingDif (1..3) indexes it directly.
		ee = difNameArray[shootingDif];
		if(hub == 7){
			hub7_txx_2.GetComponent<Text>().text = "" +ee+ "";
		}
	}

	/// <summary>
	/// Nothing plays unless sfxOn is 2; start 1 plays, any other start stops a loop whatever sfxOn is.
	/// </summary>
	public void sfxGo(int nb, int start = 1, bool loop = false, int randomNb = 0){


		// Stop requests pass even with sound off, so loops can be ended whatever sfxOn is.
		if (sfxOn == 2 || start != 1)
		{

			// 样式 1
			if (start == 1)
			{

				if (loop == false)
				{
					// Each one-shot gets its own AudioSource, destroyed once the clip length has
					// passed, so overlapping sounds don't cut each other off. nb is 1-based: sound
					// 1 is sfx[0]. With randomNb 3 the offset is 0 or 1, because Unity's integer
					// Random.Range excludes its upper bound.
					AudioSource audio = sfxBox.AddComponent<AudioSource>();
					int num; if (randomNb == 0) { num = nb - 1; } else { num = nb - 1 + UnityEngine.Random.Range(0, randomNb - 1); }
					audio.clip = sfx[num];
					audio.loop = loop;
					audio.Play();
					Destroy(audio, audio.clip.length);
				}

				if (loop == true)
				{
					// Only these twelve numbers have a field for a looping source; another number
					// with loop true plays nothing. Each field points to the latest source started
					// for its number, and a stop call destroys that one.
					if (nb == 34)
					{
						sfxLoop_34 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_34.clip = sfx[nb - 1];
						sfxLoop_34.loop = loop;
						sfxLoop_34.Play();
					}

					if (nb == 44)
					{
						sfxLoop_44 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_44.clip = sfx[nb - 1];
						sfxLoop_44.loop = loop;
						sfxLoop_44.Play();
					}

					if (nb == 47)
					{
						sfxLoop_47 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_47.clip = sfx[nb - 1];
						sfxLoop_47.loop = loop;
						sfxLoop_47.Play();
					}

					if (nb == 63)
					{
						sfxLoop_63 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_63.clip = sfx[nb - 1];
						sfxLoop_63.loop = loop;
						sfxLoop_63.Play();
					}

					if (nb == 74)
					{
						sfxLoop_74 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_74.clip = sfx[nb - 1];
						sfxLoop_74.loop = loop;
						sfxLoop_74.Play();
					}

					if (nb == 101)
					{
						sfxLoop_101 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_101.clip = sfx[nb - 1];
						sfxLoop_101.loop = loop;
						sfxLoop_101.Play();
					}

					if (nb == 104)
					{
						sfxLoop_104 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_104.clip = sfx[nb - 1];
						sfxLoop_104.loop = loop;
						sfxLoop_104.Play();
					}

					if (nb == 114)
					{
						sfxLoop_114 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_114.clip = sfx[nb - 1];
						sfxLoop_114.loop = loop;
						sfxLoop_114.Play();
					}

					if (nb == 127)
					{
						sfxLoop_127 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_127.clip = sfx[nb - 1];
						sfxLoop_127.loop = loop;
						sfxLoop_127.Play();
					}

					if (nb == 132)
					{
						sfxLoop_132 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_132.clip = sfx[nb - 1];
						sfxLoop_132.loop = loop;
						sfxLoop_132.Play();
					}

					if (nb == 134)
					{
						sfxLoop_134 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_134.clip = sfx[nb - 1];
						sfxLoop_134.loop = loop;
						sfxLoop_134.Play();
					}

					if (nb == 137)
					{
						sfxLoop_137 = sfxBox.AddComponent<AudioSource>();
						sfxLoop_137.clip = sfx[nb - 1];
						sfxLoop_137.loop = loop;
						sfxLoop_137.Play();
					}
				}
			}

			// 样式 2
			else
			{
				
				// Stop requests act only on loops, so with loop false this branch does nothing.
				// Each Destroy removes the AudioSource component stored for that number.
				if (loop == true)
				{
					if (nb == 34)
					{
						Destroy(sfxLoop_34, 0);
					}

					if (nb == 44)
					{
						Destroy(sfxLoop_44, 0);
					}

					if (nb == 47)
					{
						Destroy(sfxLoop_47, 0);
					}

					if (nb == 63)
					{
						Destroy(sfxLoop_63, 0);
					}

					if (nb == 74)
					{
						Destroy(sfxLoop_74, 0);
					}

					if (nb == 101)
					{
						Destroy(sfxLoop_101, 0);
					}

					if (nb == 104)
					{
						Destroy(sfxLoop_104, 0);
					}

					if (nb == 114)
					{
						Destroy(sfxLoop_114, 0);
					}

					if (nb == 127)
					{
						Destroy(sfxLoop_127, 0);
					}

					if (nb == 132)
					{
						Destroy(sfxLoop_132, 0);
					}

					if (nb == 134)
					{
						Destroy(sfxLoop_134, 0);
					}

					if (nb == 137)
					{
						Destroy(sfxLoop_137, 0);
					}
				}
			}
		}
	}

	public void sfxGoSimple(int nb){
		// Fixed defaults: play once, no random offset.
		sfxGo(nb, 1, false, 0);
	}

	public void muzGo(int nb){
		// Music plays only when muzOn is 2. The one AudioSource on muzBox is reused, so a new
		// track replaces the current one. nb is 1-based.
		if (muzOn == 2)
		{
			muzBox.GetComponent<AudioSource>().clip = muz[nb - 1];
			muzBox.GetComponent<AudioSource>().Play();
		}
	}

	public void muzStop(){
		muzBox.GetComponent<AudioSource>().Stop();
	}

	/// <summary>
	/// baked chooses between the GAFBakedMovieClip and GAFMovieClip component on anims[nb]. The
	/// sequence is set first, then the wrap mode is set to Once or Loop. playAuto is passed through
	/// to setSequence.
	/// </summary>
	public void gafGo(int nb, string seq, bool playAuto = true, bool loop=false, bool baked = true)
	{

		if (baked == true)
		{
			anims[nb].GetComponent<GAFBakedMovieClip>().setSequence(seq, playAuto); if (loop == false) { anims[nb].GetComponent<GAFBakedMovieClip>().setAnimationWrapMode(GAFWrapMode.Once); } else { anims[nb].GetComponent<GAFBakedMovieClip>().setAnimationWrapMode(GAFWrapMode.Loop); }
		}
		else
		{
			anims[nb].GetComponent<GAFMovieClip>().setSequence(seq, playAuto); if (loop == false) { anims[nb].GetComponent<GAFMovieClip>().setAnimationWrapMode(GAFWrapMode.Once); } else { anims[nb].GetComponent<GAFMovieClip>().setAnimationWrapMode(GAFWrapMode.Loop); }
		}
	}

	public void gafGoFrame(int nb, uint frame)
	{
		// Always uses the baked clip component.
		anims[nb].GetComponent<GAFBakedMovieClip>().gotoAndPlay(frame);
	}

	public void transitionGo(int nb){
		// Transitions are sequences named "part_n" on animation 88, played once; transitionGo(4)
		// plays "part_4".
		gafGo(88, "part_" + nb, true, false, true);
	}

	public void placeInSlot(int nb){
		
		// aa works as a flag: it is 2 until a slot is filled and 1 after, so nb goes into the
		// first of slots 1 to 12 that holds 0. If all twelve are taken, nothing changes.
		aa = 2;

		if (uv_slot_1 == 0 && aa == 2){
			aa = 1; uv_slot_1 = nb;
		} if (uv_slot_2 == 0 && aa == 2){
			aa = 1; uv_slot_2 = nb;
		} if (uv_slot_3 == 0 && aa == 2){
			aa = 1; uv_slot_3 = nb;
		} if (uv_slot_4 == 0 && aa == 2){
			aa = 1; uv_slot_4 = nb;
		} if (uv_slot_5 == 0 && aa == 2){
			aa = 1; uv_slot_5 = nb;
		} if (uv_slot_6 == 0 && aa == 2){
			aa = 1; uv_slot_6 = nb;
		} if (uv_slot_7 == 0 && aa == 2){
			aa = 1; uv_slot_7 = nb;
		} if (uv_slot_8 == 0 && aa == 2){
			aa = 1; uv_slot_8 = nb;
		} if (uv_slot_9 == 0 && aa == 2){
			aa = 1; uv_slot_9 = nb;
		} if (uv_slot_10 == 0 && aa == 2){
			aa = 1; uv_slot_10 = nb;
		} if (uv_slot_11 == 0 && aa == 2){
			aa = 1; uv_slot_11 = nb;
		} if (uv_slot_12 == 0 && aa == 2){
			aa = 1; uv_slot_12 = nb;
		} 
	}

	public void checkItemState()
	{

		// Each branch handles one level, and the uv_item values encode stages. Most branches set
		// both the shown and hidden case, so running this again restores the matching state.
		checkSfxLoop();

		if (lvl == 1)
		{ // 谷丝
			if(uv_item_2 == 2){
				items[1].SetActive(false);
			}
			else{
				items[1].SetActive(true);
			}
		}

		if (lvl == 5) // 行李
		{
			// 1,3
			if(uv_item_5 == 1){ 
				// Item 5 shows at stage 1 and hides at stage 3; other values leave it as it was.
				items[5].SetActive(true);
			}
			if(uv_item_5 == 3){ 
				items[5].SetActive(false);
			}

			// 2
			if(uv_item_6 == 2 || uv_item_5 != 3){ 
				// Items 6 and 7 appear only once item 5 is at 3, and only while their own value
				// isn't 2.
				items[6].SetActive(false);
			}
			else{
				items[6].SetActive(true);
			}

			// 3
			if(uv_item_7 == 2 || uv_item_5 != 3){ 
				items[7].SetActive(false);
			}
			else{
				items[7].SetActive(true);
			}
		}

		if (lvl == 6)
		{

			// boxx[2] is hidden first and shown again only on the part_3 branch.
			boxx[2].SetActive(false);

			// 1
			if (uv_item_10 == 1){
				// Sound 33 plays only if the clip was past its first frame when it goes back to
				// part_1. Sound 32 plays only if it was at frame 1 or lower when it moves to
				// another part.
				if(anims[14].GetComponent<GAFBakedMovieClip>().currentFrameNumber >= 2){
					sfxGo(33);
				}
				gafGo(14, "part_1", false, false, true);
			}
			// 1,2,3,4
			else
			{
				// 1
				if(anims[14].GetComponent<GAFBakedMovieClip>().currentFrameNumber <= 1){
					sfxGo(32);
				}

				// 2
				if(uv_item_10 == 2){
					gafGo(14, "part_2", false, false, true);
				}
				// 3
				else if(uv_item_3 == 1){
					boxx[2].SetActive(true);
					gafGo(14, "part_3", false, false, true);
				}
				// 4
				else{
					gafGo(14, "part_4", false, false, true);
				}
			}
		}

		if (lvl == 10)
		{ // 星级便条

			if (uv_item_13 == 2)
			{
				items[13].SetActive(false);
			}
			else
			{
				items[13].SetActive(true);
			}
		}

		if(lvl == 11){ // 海报帖子

			if(uv_item_14 >= 2){
				items[14].SetActive(false);
			}
			else{
				items[14].SetActive(true);
			}
		}

		if(lvl == 13){ // 廊柱

			if(uv_item_17 == 2){
				boxx[10].SetActive(false);
			}
			else{
				boxx[10].SetActive(true);
			}
		}

		if(lvl == 15){ // 箱子

			// 箱子
			if(uv_item_18 == 3){
				items[18].SetActive(false);
			}
			else{
				items[18].SetActive(true);
			}

			// 钥匙
			if(uv_item_19 == 1){
				items[19].SetActive(true);
			}
			else{
				items[19].SetActive(false);
			}
		}

		if(lvl == 18){ // 棺材

			// This method only hides boxx[13]; nothing here shows it again.
			if(uv_item_26 >= 2){
				boxx[13].SetActive(false);
			}
		}

		if(lvl == 21){
			// Values 1, 2 and 3 pick part_1, part_4 and part_6; any other value leaves the clip
			// unchanged.
			if(uv_item_34 == 1){
				gafGo(29, "part_1", false, false, true);
			}
			if(uv_item_34 == 2){
				gafGo(29, "part_4", false, false, true);
			}
			if(uv_item_34 == 3){
				gafGo(29, "part_6", false, false, true);
			}
		}

		// 2.2

		if (lvl == 22){ // 墓碑

			if(uv_item_31 >= 2){
				boxx[29].SetActive(false);
			}
			if(uv_item_45 <= 1){
				boxx[39].SetActive(false);
			}
			else{
				boxx[39].SetActive(true);
			}
			if(uv_item_49 <= 1){
				boxx[37].SetActive(false);
			}
			else{
				boxx[37].SetActive(true);
			}
			// boxx[40] needs uv_item_45 above 1 and uv_item_46 other than 2.
			if(uv_item_45 <= 1 || uv_item_46 == 2){
				boxx[40].SetActive(false);
			}
			else{
				boxx[40].SetActive(true);
			}
		}

		// 2.4
		if(lvl == 29){
			if(uv_item_67 == 1){// 倾斜/复原
				boxx[52].SetActive(false);
				boxx[53].SetActive(true);
			}
			else{
				boxx[52].SetActive(true);
				boxx[53].SetActive(false);
			}
		}

		// 2.5
		if(lvl == 30){
			// 1,2
			if(uv_item_67 == 1){ 
				boxx[49].SetActive(true);
				boxx[50].SetActive(false);
				boxx[51].SetActive(false);
			}
			else{
				boxx[49].SetActive(false);
				boxx[50].SetActive(true);
				boxx[51].SetActive(true);
			}

			// 3
			if(uv_item_73 == 4 && uv_item_76 == 1){
                // boxx[46] needs both uv_item_73 at 4 and uv_item_76 at 1.
                boxx[46].SetActive(true);
            }
            else{
                boxx[46].SetActive(false);
			}

			// 4
			if(uv_item_72 == 1){ 
				boxx[48].SetActive(true);
			}
			else{
				boxx[48].SetActive(false);
			}
		}

		// 2.6
		if(lvl == 31){
			// 1
        	if(uv_item_77 == 1){
				gafGo(55, "part_1", true, false, true);
        	}
        	else{
				gafGo(55, "part_3", true, false, true);
			}

			// 2
        	if(uv_item_78 == 1){
				boxx[55].SetActive(true);
			}
			else{
				boxx[55].SetActive(false);
			}

			// 3,4
			if(uv_item_79 == 1){
				// uv_item_79 of 1 or 2 picks part_1 or part_2; from 3 up, uv_item_80 chooses
				// between part_3 and part_4.
				gafGo(56, "part_1", true, false, true);
			}
			else if(uv_item_79 == 2){
				gafGo(56, "part_2", true, false, true);
				boxx[54].SetActive(false);
			}
			else{
				if(uv_item_80 == 1){
					gafGo(56, "part_3", true, false, true);
				}
				else{
					gafGo(56, "part_4", true, false, true);
				}
			}
			// This final check decides boxx[54] whatever the branch above did: it shows only when
			// item 79 is 3 or more and item 80 is 1.
			if(uv_item_80 == 1 && uv_item_79 >= 3){
				boxx[54].SetActive(true);
			}
			else{
				boxx[54].SetActive(false);
			}
		}
	}
}
