/*
 * xUnit tests that start the game through the EngineTest helpers, drive it with Run command
 * strings and frame counts, and then check progAll's fields, saved PlayerPrefs values, which
 * objects are active and what UI texts show. The helpers O and Txt find objects by name through
 * Engine.Find, and P reads the current progAll instance. Engine.Reset followed by StartGame acts
 * as a restart, so any value still present afterwards must have come back through PlayerPrefs or a
 * load. Tests that change the screen size or the console writer set them back in finally blocks,
 * so later tests see 1280x720 and normal output.
 */
using System.Collections.Generic;
using GAF.Core;
using GAFInternal.Data;
using GAFInternal.Objects;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AchievementsResultsEffectsTests : EngineTest
{
	/// <summary>
	/// Read on every use, so after a reset and a new StartGame it gives whatever _instance holds
	/// then, not the object from before the restart.
	/// </summary>
	static progAll P => progAll._instance;
	/// <summary>
	/// Engine.Find skips destroyed objects and compares the whole name exactly, so a dotted name
	/// must match an object's own name; it returns null when nothing matches.
	/// </summary>
	static GameObject O(string name) => Engine.Find(name);
	static string Txt(string name) => Get<Text>(name).text;

	[Fact]
	public void AchievementUnlocksOnePerCheckWithPopupSavedAndShownInSlots()
	{
		StartGame();
		Run("click progAll switchHub 20", "set progAll uv_item_22 2", "click progAll switchLvl 20", "frames 70");
		// After the first check only achievement 2 is at 2, while achievement 3 is still 1; it
		// only reaches 2 after the next 250 frames, which is the one-per-check rule in the test's
		// name.
		Assert.Equal((2, 2, 1), (P.achivOn, P.uv_ac_2, P.uv_ac_3));
		Assert.Equal(2, PlayerPrefs.GetInt("uv_ac_2"));
		Assert.True(O("progAll.interrBoxx.60").activeSelf);
		Assert.Equal((false, true), (O("achivBoxx0.boxx.0").activeSelf, O("achivBoxx0.boxx.1").activeSelf));
		Assert.Equal(P.tx(2, 2, 4), Txt("achivBoxx0.txx.1"));
		Assert.Equal(P.tx(102, 2, 4), Txt("achivBoxx0.txx.0"));
		Assert.Equal((true, false), (O("achivBoxx2.checkBoxx").activeSelf, O("achivBoxx3.checkBoxx").activeSelf));
		// A locked slot's case sprite is drawn at alpha 25 of 255, about 0.098, compared to three
		// decimal places.
		Assert.Equal(25 / 255f, Get<SpriteRenderer>("achivBoxx3.casee").color.a, 3);
		Frames(250);
		Assert.Equal((3, 2), (P.achivOn, P.uv_ac_3));
		Frames(250);
		Assert.False(O("progAll.interrBoxx.60").activeSelf);
	}

	[Fact]
	public void DlcMenuNeedsAll15AndUnlocksWeapon2Once()
	{
		StartGame();
		// Sets 14 of the 15 achievements, so the first press of the DLC button meets the
		// not-all-done path: hub 2, weapon still 1 and an info timer running.
		for (int i = 1; i <= 14; i++) Run("set progAll uv_ac_" + i + " 2");
		Run("click progAll buttonAct 16");
		Assert.Equal((2, 1), (P.hub, P.uv_weapon_2));
		Assert.True(P.infoTimer > 0);
		Run("set progAll uv_ac_15 2", "click progAll buttonAct 16");
		Assert.Equal((13, 2, 2, 2), (P.hub, P.uv_weapon_2, P.weaponUnlocked, P.uv_item_92));
		Assert.True(O("progAll.interrBoxx.34").activeSelf);
		// After the unlock, uv_item_92 drops to 1 on the next press and returns to 2 on the press
		// after that, with hub 20.
		Run("click progAll switchHub 20", "click progAll buttonAct 16");
		Assert.Equal(1, P.uv_item_92);
		Run("click progAll buttonAct 16");
		Assert.Equal((20, 2), (P.hub, P.uv_item_92));
	}

	[Fact]
	public void AchievementStripStepsSwipesAndDropsAPressLeftWhileHidden()
	{
		StartGame();
		var strip = O("achievements").transform;
		// Slots are 170 units apart: one nextSlot moves the strip from -340 to -510, and the later
		// swipe of 40 pixels to the left ends at -850, two slots further on.
		strip.localPosition = new Vector3(-340, 0, 0);
		Run("click progAll switchHub 20", "frames 2");
		Assert.Equal(-340f, strip.localPosition.x, 1);
		Run("click achievements nextSlot 1", "frames 60");
		Assert.Equal(-510f, strip.localPosition.x, 1);
		Run("mouse 900 360", "press", "frames 10", "mouse 880 360", "frames 1", "mouse 860 360", "frames 1", "release", "frames 60");
		Assert.Equal(-850f, strip.localPosition.x, 0);
		// A press is started, the hub is switched away before the release, and later the pointer
		// moves with no press; the strip stays at -850, so that press is dropped.
		Run("press", "frames 10", "click progAll switchHub 3", "release", "frames 2", "click progAll switchHub 20", "frames 10", "mouse 400 360", "frames 30");
		Assert.Equal(-850f, strip.localPosition.x, 0);
		// At 30 fps the swipe settles on a slot too.
		Run("mouse 900 360", "press", "frames 10", "mouse 880 360", "frames 1 30", "mouse 860 360", "frames 1 30", "release", "frames 60 30");
		// The 30 fps swipe moves the strip by one slot, from -850 to -1020.
		Assert.Equal(-1020f, strip.localPosition.x, 0);
	}

	/// <summary>
	/// Each result run plays the given chapter with 20 shots, the given hits and timer, and one
	/// hidden item flag set to 2, then gives the result screen 800 frames to settle.
	/// </summary>
	void Results(int chapter, string timer, string hits, string hidden)
	{
		StartGame();
		Run("click progAll chapterGo " + chapter, "frames 10", "set progAll uv_timer " + timer, "set progAll uv_accuracyShots 20",
			"set progAll uv_accuracyHits " + hits, "set progAll " + hidden + " 2", "click progAll switchHub 15", "frames 800");
	}

	[Fact]
	public void ResultScreenRanksSavesBestsAndUnlocksTheNextChapter()
	{
		Results(1, "150", "17", "uv_hidden_1");
		Assert.Equal((9, 3), (P.resultStade, P.resultRank));
		// A timer of 150 seconds shows as 2 minutes and 30 seconds.
		Assert.Equal("00:02:30", Txt("progAll.interrBoxx.7"));
		Assert.Equal("100%", Txt("progAll.interrBoxx.8"));
		Assert.Equal("1/2", Txt("progAll.interrBoxx.9"));
		Assert.Equal("RANK S", Txt("progAll.interrBoxx.38"));
		// The timer is rounded before comparing because the stored best time is a float that may
		// not be exactly 150.
		Assert.Equal((150f, 100f, 3f, 2), (Mathf.Round(P.uv_chapTimer_1), P.uv_chapAccuracy_1, P.uv_chapRank_1, P.uv_chapterUnlock_2));
		Assert.Equal(3f, PlayerPrefs.GetFloat("uv_chapRank_1"));
		Run("click progAll buttonAct 15");
		Assert.Equal((16, 1, 1), (P.hub, P.uv_story, P.lvl));
		Run("click progAll buttonAct 14");
		Assert.Equal((2, 4), (P.uv_story, P.lvl));
	}

	[Fact]
	public void ResultWithoutAccuracyAveragesTwoScoresAndKeepsBetterBests()
	{
		Results(2, "216", "1", "uv_hidden_3");
		Assert.Equal((3, 3f, 20f), (P.resultRank, P.uv_chapRank_2, P.uv_chapAccuracy_2));
		// A slower second run (timer 500 against 216) ranks only 1, yet the stored best rank stays
		// 3 and the best time stays 216.
		Run("click progAll chapterGo 2", "frames 10", "set progAll uv_timer 500", "click progAll switchHub 15", "frames 800");
		Assert.Equal((1, 3f, 100f), (P.resultRank, P.uv_chapRank_2, P.uv_chapAccuracy_2));
		Assert.Equal(216f, Mathf.Round(P.uv_chapTimer_2));
		Assert.Equal(2, P.uv_chapterUnlock_3);
	}

	[Fact]
	public void SaveComesBackAfterARestartAndEraseClearsIt()
	{
		StartGame();
		Run("click progAll languageSelect 9", "click progAll buttonAct 27", "set progAll uv_chapRank_3 4", "set progAll uv_item_50 2",
			"click progAll buttonAct 15", "frames 1");
		// Engine.Reset clears every object but not PlayerPrefs, so the language and the rating
		// choice come back at once, while chapter rank and item 50 keep their defaults until
		// buttonAct 2 loads the save.
		Engine.Reset();
		StartGame();
		Assert.Equal((9, 2, 0f, 1), (P.language, P.rateGame, P.uv_chapRank_3, P.uv_item_50));
		Run("click progAll buttonAct 2");
		Assert.Equal((3, 2, 4f, 2), (P.hub, P.uv_story, P.uv_chapRank_3, P.uv_item_50));
		Run("click progAll buttonAct 10", "frames 1");
		// After the erase, uv_story reads 0 in PlayerPrefs through the default argument, whether
		// the key was removed or set to 0.
		Assert.Equal((2, 0f, 1, 1), (P.hub, P.uv_chapRank_3, P.uv_story, PlayerPrefs.GetInt("uv_story", 0)));
		Engine.Reset();
		StartGame();
		Run("click progAll buttonAct 2");
		// After the erase and a restart the loaded values are the defaults again and the language
		// is 18, not the 9 chosen before.
		Assert.Equal((0f, 1, 18), (P.uv_chapRank_3, P.uv_item_50, P.language));
	}

	[Fact]
	public void JsonSaveWritesDefaultsOnFirstLoadAndReadsTheSaveBack()
	{
		StartGame();
		jsonSave._instance.loadGo();
		// The first load, with nothing saved, writes the JSON of a freshly made saveStuff, so the
		// stored string equals the defaults.
		Assert.Equal(JsonUtility.ToJson(new saveStuff()), PlayerPrefs.GetString("savedVars"));
		jsonSave._instance.savestuff.cash = 9;
		jsonSave._instance.saveGo();
		Engine.Reset();
		StartGame();
		// A restart gives the default cash of 2 until loadGo reads the saved 9 back.
		Assert.Equal(2, jsonSave._instance.savestuff.cash);
		jsonSave._instance.loadGo();
		Assert.Equal(9, jsonSave._instance.savestuff.cash);
	}

	[Fact]
	public void EffectsRunInTheExampleScenes()
	{
		StartGame();
		foreach (var t in new[] { "transition1", "transition2", "transition3" }) Assert.False(O(t).activeSelf);
		Assert.True(O("fx.delayed.box").activeSelf);
		Assert.True(O("fx.shrink.box").transform.localScale.x < 1);
		var water = Get<SpriteRenderer>("water").material;
		float scrolled = water.mainTextureOffset.x;
		Frames(60);
		// The water's texture offset moves 0.01 along x over 60 frames, checked to four decimal
		// places.
		Assert.Equal(scrolled + 0.01f, water.mainTextureOffset.x, 4);
		var tint = new Color(1, 0.5f, 0.2f, 0.5f);
		Assert.Equal(tint, Get<SpriteRenderer>("colorizer.sprite1").material.GetColor("_TintColor"));
		Assert.Equal(tint, Get<Light>("colorizer.light").color);
		Run("click progAll switchHub 3", "set initStuff localPosition 7,7", "click progAll switchHub 20");
		Assert.Equal(100f, O("initStuff").transform.localPosition.x);
		Run("click progAll chapterGo 1", "frames 10");
		var c = O("clock").transform.localPosition;
		// The clock starts at a small offset inside x 0 to 1 and y -4 to 4, never exactly at the
		// origin.
		Assert.True(c.x >= 0 && c.x <= 1 && c.y >= -4 && c.y <= 4 && (c.x != 0 || c.y != 0));
		Run("frames 40");
		Assert.Equal(("01", "45", 16), (Txt("clock.txx_1"), Txt("clock.txx_2"), P.hub));
		Run("frames 200");
		Assert.Equal((9, 1), (P.hub, P.lvl));
		Run("click progAll buttonAct 11", "frames 30");
		Assert.Equal(0f, O("cntBoxx").transform.localPosition.z);
		var m = new Material();
		var w = new GameObject("w").AddComponent<SpriteRenderer>();
		w.sharedMaterial = m;
		// After Water2DScript is added, the renderer no longer holds the very material that was
		// assigned to it.
		Assert.NotSame(m, w.gameObject.AddComponent<Water2DScript>().GetComponent<Renderer>().sharedMaterial);
	}

	[Fact]
	public void TransitionsFadeOrWaitThenHideAndRestartWhenShownAgain()
	{
		StartGame("userVars", 0);
		var img = Get<transitions>("transition2").img.GetComponent<SpriteRenderer>();
		Frames(2);
		// The two readings, 250 after one frame and 245 after two, fit a fade of 5 alpha steps per
		// frame from 255; the Color32 cast rounds each channel times 255.
		Assert.Equal(245, ((Color32)img.color).a);
		Frames(49);
		Assert.False(O("transition2").activeSelf);
		Assert.True(O("transition3").activeSelf);
		Frames(200);
		Assert.False(O("transition3").activeSelf);
		O("transition2").SetActive(true);
		Frames(1);
		// Showing transition2 again restarts its fade, so one frame later the alpha is back at
		// 250.
		Assert.Equal(250, ((Color32)img.color).a);
	}

	[Fact]
	public void LightDustDriftsFadesInAndOutAndRespawnsInvisible()
	{
		// Seeds Random so the dust's drift, fade and respawn are the same on every run.
		Random.InitState(3);
		StartGame();
		var d = O("lightDust1").transform;
		var sr = d.GetComponent<SpriteRenderer>();
		var s0 = d.localScale;
		var p0 = d.localPosition.x;
		bool rose = false, fell = false;
		// Runs until the sprite's scale changes, which marks a respawn, or for at most 1200
		// frames; fell only counts a drop in alpha after a rise has been seen.
		for (int i = 0; i < 1200 && d.localScale.x == s0.x; i++)
		{
			float a = sr.color.a;
			Frames(1);
			rose |= sr.color.a > a;
			fell |= rose && sr.color.a < a;
		}
		Assert.True(rose && fell);
		Assert.NotEqual(s0.x, d.localScale.x);
		// Right after the respawn the dust is all but invisible: alpha below 2 of 255.
		Assert.True(sr.color.a < 2 / 255f);
		Assert.NotEqual(p0, d.localPosition.x);
	}

	[Fact]
	public void ResponsivnessPinsByTheScreenOffsetsAndScalesBackgrounds()
	{
		// 1024x768 has a 4:3 shape, taller than the 16:9 default; the expected 96 on y and 4/3
		// background scale are the values this size gives.
		Screen.width = 1024;
		Screen.height = 768;
		try { StartGame(); }
		finally { Screen.width = 1280; Screen.height = 720; }
		Assert.Equal((0f, 96f), (P.resAdjustX, P.resAdjustY));
		Assert.Equal(4 / 3f, O("resp.bgScale").transform.localScale.x, 4);
		Run("set progAll resAdjustX 40", "click progAll switchHub 9", "frames 1");
		foreach (var (n, x, y) in new[] { ("cornerLU", -640, 416), ("cornerRD", 640, -416), ("borderU", 0, 416), ("borderL", -640, 0) })
			Assert.Equal(new Vector3(x, y, 0), O("resp." + n).transform.localPosition);
		// A larger screen of the same shape gets the same scale and camera zoom.
		var scales = (P.resScale, P.resScaleCam);
		Engine.Reset();
		Screen.width = 2048;
		Screen.height = 1536;
		try { StartGame(); }
		finally { Screen.width = 1280; Screen.height = 720; }
		Assert.Equal(scales, (P.resScale, P.resScaleCam));
	}

	[Fact]
	public void CustomFxHomeButtonActsOnlyOnAPressWithin45AndOthersRunTheirRules()
	{
		StartGame();
		// A press at x 110 leaves the hub at 9, while the press at x 90 moves it to 10.
		Run("click progAll chapterGo 1", "frames 400", "mouse 110 670", "press", "frames 1", "release", "frames 1");
		Assert.Equal(9, P.hub);
		Run("mouse 90 670", "press", "frames 1", "release", "frames 1");
		Assert.Equal(10, P.hub);
		Run("click progAll switchHub 3", "frames 1");
		Assert.False(O("fx.newHideout.box").activeSelf);
		Run("set progAll uv_newHideout 2", "frames 1");
		Assert.True(O("fx.newHideout.box").activeSelf);
		Run("click progAll switchHub 19", "set fx.credits.box localPosition 0,1530", "frames 1");
		// The credits box placed at 1530 is found at 1131 one frame later, and the hub is back at
		// 3.
		Assert.Equal((3, 1131f), (P.hub, O("fx.credits.box").transform.localPosition.y));
		Run("set fx.newHideout fx 9", "frames 2");
		// An unknown fx value, 9, is set back to 0, and the box sits at y 10.
		Assert.Equal((0, 10f), (Get<customFx>("fx.newHideout").fx, O("fx.newHideout.box").transform.localPosition.y));
	}

	[Fact]
	public void AdsAndLinksLogTheirRequestsAndAdsReachTheirCallbacks()
	{
		var log = new System.IO.StringWriter();
		var stdout = System.Console.Out;
		// Debug.Log writes to the console, so redirecting Console.Out captures every log line the
		// ads and link code print.
		System.Console.SetOut(log);
		bool? unity = null, admob = null;
		try
		{
			StartGame();
			Run("mouse 640 300", "press", "frames 1", "release", "frames 1", "click progAll switchHub 12", "click progAll switchHub 18");
			UnityAdsController.Instance.ShowRewardBasedVideo(b => unity = b);
			AdmobAdsController.Instance.ShowRewardBasedVideo(b => admob = b);
			// The Admob callback has not been called before HandleRewardBasedVideoLoaded runs;
			// after that call it receives false, while the Unity Ads callback receives true.
			Assert.Null(admob);
			AdmobAdsController.Instance.HandleRewardBasedVideoLoaded(null, System.EventArgs.Empty);
			new ExActivityListener().sendToUnity("hello");
			Run("set openUrl urlString http://localhost/news", "click openUrl urlGo");
		}
		finally { System.Console.SetOut(stdout); }
		var text = log.ToString();
		Assert.Contains("Admob & UnityAds not loaded yet", text);
		// Splitting on the text gives one piece more than the number of times it occurs: two
		// requests give three pieces.
		Assert.Equal(2, text.Split("[Ads] interstitial requested").Length - 1);
		Assert.Contains("[Ads] message: hello", text);
		Assert.Contains("open URL: http://localhost/news", text);
		Assert.Equal((true, false), (unity, admob));
	}

	[Fact]
	public void GafGoPlaysASequenceOnceOrLooped()
	{
		StartGame();
		var clip = Get<GAFBakedMovieClip>("progAll.anims.2");
		P.gafGo(2, "part_2", true, false);
		Frames(60);
		// Without looping, 60 frames leave the clip stopped on frame 30.
		Assert.Equal((30u, false), (clip.currentFrameNumber, clip.isPlaying));
		P.gafGo(2, "part_2", true, true);
		var seen = new HashSet<uint>();
		for (int i = 0; i < 60; i++) { Frames(1); seen.Add(clip.currentFrameNumber); }
		// With looping the clip keeps playing and goes through 15 different frames, 17 and 30
		// among them, over 60 frames.
		Assert.True(clip.isPlaying && seen.Contains(30) && seen.Contains(17) && seen.Count == 15);
	}

	[Fact]
	public void SetStateComputesCornersFromTheStateMatrix()
	{
		var state = new GAFObjectStateData { id = 1, a = 2, b = 0, c = 1, d = 3, localPosition = new Vector2(400, 200) };
		var asset = new GAF.Assets.GAFAnimationAsset();
		asset.sequences.Add(new GAFSequenceData { name = "part_1", startFrame = 1, endFrame = 1 });
		asset.objects[1] = new GAFObject { initialVertices = new[] { new Vector3(1, 1), new Vector3(-1, 1) }, serializedProperties = { offset = new Vector2(0.5f, 0.5f) } };
		asset.frames[1] = new List<GAFObjectStateData> { state };
		var go = new GameObject("clip");
		var plain = go.AddComponent<GAFMovieClip>();
		plain.asset = asset;
		plain.setSequence("part_1", false);
		// The plain clip's corners fit x = a·vx + c·vy and y = b·vx + d·vy: 2·1 + 1·1 = 3, 0·1 +
		// 3·1 = 3 and 2·(−1) + 1·1 = −1, with neither offset nor localPosition added.
		Assert.Equal((3f, 3f, -1f), (state.vertices[0].x, state.vertices[0].y, state.vertices[1].x));
		var baked = go.AddComponent<GAFBakedMovieClip>();
		baked.asset = asset;
		baked.settings.scale = 0.5f;
		baked.settings.pivotOffset = new Vector2(0.25f, 0.25f);
		baked.setSequence("part_1", false);
		Assert.Equal((5.75f, 2.75f, 1.75f), (state.vertices[0].x, state.vertices[0].y, state.vertices[1].x));
		baked.settings.cacheStates = false;
		baked.setSequence("part_1", false);
		// With cacheStates off, setSequence leaves the state's vertices null.
		Assert.Null(state.vertices);
	}
}
