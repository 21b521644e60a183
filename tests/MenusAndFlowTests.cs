/*
 * Covers the menus and scene flow: splash and loading handover, scene loads, objects kept across
 * loads, settings, sound effects, chapter select and its stats panel, the chapter clock, escape
 * handling and cutscenes. The helpers look objects up by name on every call, so they read what the
 * current frame has built. The tests step frames explicitly, and several checks hold only at the
 * exact counts used.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenusAndFlowTests : EngineTest
{
	static progAll P => Get<progAll>("progAll");
	static string Text(string name) => Get<Text>(name).text;
	static bool Active(string name) => Engine.Find(name).activeSelf;
	static int Count(string name) => Engine.Objects.Count(o => o.name == name);
	static AudioSource[] Sfx => P.sfxBox.GetComponents<AudioSource>();

	static void OnlyHubShown(int hub)
	{
		// Checks every hub from 1 to 21: the given hub must be active and all the others inactive.
		for (int i = 1; i <= 21; i++) Assert.Equal(i == hub, Active("hub" + i));
	}

	[Fact]
	public void SplashHandsOverToMainMenuAndEscapeGoesBack()
	{
		StartGame();
		// After 300 frames from Loading the game is on hub 2 with only lvl51 active, chapter 1
		// unlocked (2) and story 1.
		Assert.Equal(2, P.hub);
		Assert.Equal(51, P.lvl);
		OnlyHubShown(2);
		Assert.Equal(new[] { "lvl51" }, P.lvls.Where(l => l.activeSelf).Select(l => l.name));
		Assert.Equal(2, P.uv_chapterUnlock_1);
		Assert.Equal(1, P.uv_story);
		// buttonAct 2 opens hub 3, and escape there returns to hub 2.
		Run("click progAll buttonAct 2", "frames 1");
		OnlyHubShown(3);
		Run("key escape");
		OnlyHubShown(2);
	}

	[Fact]
	public void LoadingHandsOverToHolderAndIntroAddsGameplay()
	{
		// Each frame grows the bar by 0.27 in x. mainMenu appears on frame 4, when loading is
		// gone, and progAll exists on frame 5.
		StartGame("Loading", 1);
		var bar = Engine.Find("loading.loadingBar").transform;
		Frames(1);
		Assert.Equal(0.27f, bar.localScale.x, 3);
		Frames(1);
		Assert.Equal(0.54f, bar.localScale.x, 3);
		Frames(1);
		Assert.Null(Engine.Find("mainMenu"));
		Frames(1);
		Assert.Null(Engine.Find("loading"));
		Assert.NotNull(Engine.Find("mainMenu"));
		Frames(1);
		Assert.Equal(1, Count("progAll"));

		// With replay set, 170 frames into Intro the flash has alpha 0. It rises above 0.7 within
		// 11 frames and fades under 0.01 within 30, while the replay key is deleted and firstPlay
		// is written as 0.
		Engine.Reset();
		PlayerPrefs.SetInt("replay", 1);
		StartGame("Intro", 170);
		var flash = Get<SpriteRenderer>("tripleBarrelIntro.gunshotFlash");
		Assert.Equal(0f, flash.color.a);
		Frames(11);
		Assert.True(flash.color.a > 0.7f);
		Frames(30);
		Assert.True(flash.color.a < 0.01f);
		Assert.False(PlayerPrefs.HasKey("replay"));
		Assert.Equal(0, PlayerPrefs.GetInt("firstPlay", 9));
		// The intro's loading object stays hidden for 380 more frames and shows within the next
		// 15, with mainMenu loaded alongside the intro.
		Frames(380);
		Assert.False(Active("tripleBarrelIntro.loading"));
		Frames(15);
		Assert.True(Active("tripleBarrelIntro.loading"));
		Assert.NotNull(Engine.Find("mainMenu"));
		Assert.NotNull(Engine.Find("tripleBarrelIntro"));
	}

	[Fact]
	public void LoadScriptsLoadTheirScenes()
	{
		StartGame("Holder", 3);
		// loadScene shows its loading panel on the first frame. Three frames later it has loaded
		// Main, which has demoClip but no progAll.
		Run("click loadScene ls Main", "frames 1");
		Assert.True(Active("loadScene.loadingPanel"));
		Frames(3);
		Assert.NotNull(Engine.Find("demoClip"));
		Assert.Null(Engine.Find("progAll"));
		// RunDemoScene then replaces that scene with Intro.
		Run("click GAFSceneController RunDemoScene Intro", "frames 1");
		Assert.NotNull(Engine.Find("tripleBarrelIntro"));
		Assert.Null(Engine.Find("demoClip"));

		// A fresh world checks that sceneTrigger reaches Intro too.
		Engine.Reset();
		StartGame("Holder", 3);
		Run("click sceneTrigger loadScene", "frames 1");
		Assert.NotNull(Engine.Find("tripleBarrelIntro"));
	}

	[Fact]
	public void KeptObjectsSurviveLoadsAndStaySingle()
	{
		StartGame("Loading", 20);
		// Keeps the AdmobAdsController instance so it can be compared after the loads.
		var admob = AdmobAdsController.Instance;
		// After the sceneTrigger load each kept object exists once. 620 frames later progAll is
		// back, and the kept objects checked again are still single, with the same Admob instance.
		Run("click sceneTrigger loadScene", "frames 1");
		Assert.Null(Engine.Find("progAll"));
		foreach (var n in new[] { "audioR", "dontDestroy", "AdmobAdsController", "UnityAdsController" })
			Assert.Equal(1, Count(n));
		Frames(620);
		Assert.Equal(1, Count("progAll"));
		foreach (var n in new[] { "audioR", "AdmobAdsController", "UnityAdsController" })
			Assert.Equal(1, Count(n));
		Assert.Same(admob, AdmobAdsController.Instance);
	}

	[Fact]
	public void SettingsCycleWithTheirLabelsAndMusicFollows()
	{
		StartGame();
		// Music starts playing muz1. In hub 18, buttonAct 3 sets muzOn 1 with the label MUSIC OFF
		// and the music stopped, and buttonAct 4 sets 2 and plays again.
		var muz = P.muzBox.GetComponent<AudioSource>();
		Assert.True(muz.isPlaying);
		Assert.Equal("muz1", muz.clip.name);
		Run("click progAll switchHub 18", "frames 1");
		Assert.Equal("MUSIC ON", Text("setTx.muz"));
		Run("click progAll buttonAct 3", "frames 1");
		Assert.Equal(1, P.muzOn);
		Assert.Equal("MUSIC OFF", Text("setTx.muz"));
		Assert.False(muz.isPlaying);
		Run("click progAll buttonAct 4", "frames 1");
		Assert.Equal(2, P.muzOn);
		Assert.True(muz.isPlaying);
		// buttonAct 5 sets sfxOn 1 with SOUND OFF, and buttonAct 6 brings back SOUND ON.
		Run("click progAll buttonAct 5", "frames 1");
		Assert.Equal(1, P.sfxOn);
		Assert.Equal("SOUND OFF", Text("setTx.sfx"));
		Run("click progAll buttonAct 6", "frames 1");
		Assert.Equal("SOUND ON", Text("setTx.sfx"));
		// Entering hub 9 in level 4 changes the track to muz5.
		Run("click progAll switchLvl 4", "click progAll switchHub 9", "frames 1");
		Assert.Equal("muz5", muz.clip.name);
	}

	[Fact]
	public void EffectsPlayOnceOrLoopUntilStoppedAndMuteSilences()
	{
		StartGame();
		// Removes the sources already present so that Single and Empty see only the ones made
		// here.
		foreach (var s in Sfx) Object.Destroy(s);
		Frames(1);
		// A one-shot sfx9 source is gone within 62 frames.
		P.sfxGo(9);
		Assert.Equal("sfx9", Sfx.Single().clip.name);
		Frames(62);
		Assert.Empty(Sfx);
		// sfxGo(127, 1, true) adds a looping source that lasts 120 frames, and sfxGo(127, 0, true)
		// removes it.
		P.sfxGo(127, 1, true);
		Assert.True(Sfx.Single().loop);
		Assert.Equal("sfx127", Sfx[0].clip.name);
		Frames(120);
		P.sfxGo(127, 0, true);
		Frames(1);
		Assert.Empty(Sfx);

		// After buttonAct 5 turns sound off, neither a one-shot nor a new loop leaves a source.
		P.sfxGo(127, 1, true);
		Run("click progAll buttonAct 5");
		P.sfxGo(9);
		P.sfxGo(127, 0, true);
		P.sfxGo(127, 1, true);
		Frames(1);
		Assert.Empty(Sfx);
		// With music off through buttonAct 3, muzGo(3) leaves the clip on muz1.
		Run("click progAll buttonAct 3", "frames 1");
		P.muzGo(3);
		Assert.Equal("muz1", P.muzBox.GetComponent<AudioSource>().clip.name);
	}

	[Fact]
	public void ChapterSelectSwipesSnapsStepsAndStartsTheChapter()
	{
		StartGame();
		// Chapter 2 is unlocked so the swipe can land on it.
		P.uv_chapterUnlock_2 = 2;
		// A 60-pixel leftward drag over three frames, then 90 frames, snaps the strip to x -250.
		// Chapter 2 is in the middle panel, its box faded out and box 0 shown.
		Run("click progAll switchHub 21", "frames 30", "mouse 700 360", "press", "frames 10",
			"mouse 680 360", "frames 1", "mouse 660 360", "frames 1", "mouse 640 360", "frames 1", "release", "frames 90");
		Assert.Equal(-250f, Engine.Find("chapters").transform.localPosition.x, 1);
		Assert.Equal("CHAPTER - 2", Text("chapters.txxBoxx.1"));
		Assert.Equal(0f, Get<SpriteRenderer>("chapters.boxx.1").color.a, 2);
		Assert.True(Get<SpriteRenderer>("chapters.boxx.0").color.a > 0.7f);
		// nextChap 1 and -1 each move the selection one chapter.
		Run("click chapters nextChap 1", "frames 60");
		Assert.Equal("CHAPTER - 3", Text("chapters.txxBoxx.1"));
		Run("click chapters nextChap -1", "frames 60");
		Assert.Equal("CHAPTER - 2", Text("chapters.txxBoxx.1"));
		// The same swipe at 30 fps still snaps one slot on.
		Run("mouse 700 360", "press", "frames 10", "mouse 680 360", "frames 1 30", "mouse 660 360", "frames 1 30",
			"mouse 640 360", "frames 1 30", "release", "frames 45 30");
		Assert.Equal("CHAPTER - 3", Text("chapters.txxBoxx.1"));
		// Back on chapter 2, chapterGo starts it: hub 16, level 4, story 2, slot 1 holding 2 and
		// the chapter title set.
		Run("click chapters nextChap -1", "frames 60");
		Run("click chapters chapterGo", "frames 1");
		Assert.Equal(16, P.hub);
		Assert.Equal(4, P.lvl);
		Assert.Equal(2, P.uv_story);
		Assert.Equal(2, P.uv_slot_1);
		Assert.Equal("- Chapter 2 -", Text("progAll.chapterTxxBoxx_1"));
	}

	[Fact]
	public void ChapterPanelShowsLockOrStatsAndHonoursResets()
	{
		StartGame();
		P.uv_chapterUnlock_2 = 2;
		// 3725 s is 1 h, 2 min and 5 s, shown as 01:02:05 on chapter 2. Chapter 1's accuracy of 87
		// shows as 87%, and chapter 2, with no accuracy set, shows [N/A].
		P.uv_chapTimer_2 = 3725;
		P.uv_hidden_3 = 2;
		P.uv_chapAccuracy_1 = 87;
		Run("click progAll switchHub 21", "frames 2");
		Assert.Equal("87%", Text("chapters.txxBoxx.7"));
		Run("click chapters nextChap 1", "frames 60");
		Assert.Equal("01:02:05", Text("chapters.txxBoxx.6"));
		Assert.Equal("[N/A]", Text("chapters.txxBoxx.7"));
		// hidden 3 recorded as 2 gives 1/2 on chapter 2.
		Assert.Equal("1/2", Text("chapters.txxBoxx.8"));
		Assert.False(Active("chapters.txxBoxx.9"));
		// On chapter 3, with uv_chapterUnlock_3 not yet set, box 9 shows and time box 6 hides.
		Run("click chapters nextChap 1", "frames 60");
		Assert.Equal("CHAPTER - 3", Text("chapters.txxBoxx.1"));
		Assert.True(Active("chapters.txxBoxx.9"));
		Assert.False(Active("chapters.txxBoxx.6"));
		// Setting the unlock alone changes nothing shown. resetChapterStats 2 redraws the panel
		// within a frame and is set back to 1.
		P.uv_chapterUnlock_3 = 2;
		P.resetChapterStats = 2;
		Frames(1);
		Assert.Equal(1, P.resetChapterStats);
		Assert.True(Active("chapters.txxBoxx.6"));
		// resetChapterSlot 2 returns the selection to chapter 1 within 60 frames and is set back
		// to 1.
		P.resetChapterSlot = 2;
		Frames(60);
		Assert.Equal(1, P.resetChapterSlot);
		Assert.Equal("CHAPTER - 1", Text("chapters.txxBoxx.1"));
	}

	[Fact]
	public void ClockCountsToTheChapterTimeThenOpensItsLevel()
	{
		StartGame();
		// Chapter 2 opens on clock hub 16 at 00 05 and shows 02 25 after 120 frames. After 240
		// frames level 4 has opened in hub 9.
		Run("click progAll chapterGo 2", "frames 2");
		Assert.Equal(16, P.hub);
		Assert.Equal("00", Text("clock.txx_1"));
		Assert.Equal("05", Text("clock.txx_2"));
		Frames(120);
		Assert.Equal("02", Text("clock.txx_1"));
		Assert.Equal("25", Text("clock.txx_2"));
		Assert.Equal(16, P.hub);
		Frames(120);
		Assert.Equal(9, P.hub);
		Assert.Equal(4, P.lvl);
		OnlyHubShown(9);
		Assert.True(Active("lvl4"));
	}

	[Fact]
	public void EscapeFollowsEachHubsRule()
	{
		StartGame();
		// Each tuple sets the level, then the hub, then presses escape. Hub 20 returns to 3 in
		// level 51 but stays at 20 in level 1, so the result depends on the level as well as the
		// hub.
		foreach (var (from, lvl, to) in new[] { (2, 51, 2), (4, 51, 18), (21, 51, 3), (20, 51, 3), (20, 1, 20), (12, 51, 2) })
		{
			P.switchLvl(lvl);
			P.switchHub(from);
			Run("frames 1", "key escape");
			Assert.Equal(to, P.hub);
		}
	}

	[Fact]
	public void ANewCutsceneHidesThePreviousOneAndLeavesTheHubs()
	{
		StartGame();
		// After 700 frames of chapter 1, setting cutscene 2 after cutscene 1 hides cutscenes.0,
		// shows cutscenes.1 and leaves only hub 9 active.
		Run("click progAll chapterGo 1", "frames 700", "set progAll cutscene 1", "frames 2", "set progAll cutscene 2", "frames 2");
		Assert.False(Active("progAll.cutscenes.0"));
		Assert.True(Active("progAll.cutscenes.1"));
		OnlyHubShown(9);
	}
}
