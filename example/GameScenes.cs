// The game's scenes, built in code as Unity would load them from its scene files: objects, their
// components and the inspector fields the scripts read. Missing art is a blank placeholder (an empty
// sprite and text, GAF clips with placeholder sequences part_1 ... part_N). No game rule lives here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GAF.Assets;
using GAF.Core;
using GAFInternal.Data;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class GameScenes
{
	/// <summary>Registers every scene the scripts load, each built from code when loaded.</summary>
	public static void RegisterAll()
	{
		SceneManager.Register("Loading", BuildLoading);
		SceneManager.Register("Holder", BuildHolder);
		SceneManager.Register("gameplay", BuildHolder);
		SceneManager.Register("userVars", BuildUserVars);
		SceneManager.Register("Intro", BuildIntro);
		SceneManager.Register("Main", BuildMain);
	}

	// ---- building blocks ----

	/// <summary>An empty object, under parent at (x, y).</summary>
	public static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent);
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>A blank placeholder: an empty sprite, an empty text and an animator.</summary>
	public static GameObject Blank(string name, Transform parent = null, float x = 0, float y = 0)
	{
		var go = Make(name, parent, x, y);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<Text>();
		go.AddComponent<Animator>();
		return go;
	}

	/// <summary>A blank placeholder carrying both GAF clip kinds on one placeholder asset.</summary>
	public static GameObject Clip(string name, Transform parent, GAFAnimationAsset asset, float x = 0, float y = 0)
	{
		var go = Blank(name, parent, x, y);
		go.AddComponent<GAFBakedMovieClip>().asset = asset;
		go.AddComponent<GAFMovieClip>().asset = asset;
		return go;
	}

	/// <summary>A placeholder asset whose sequences part_1, part_2 ... span the given frame ranges.</summary>
	public static GAFAnimationAsset Parts(params (int start, int end)[] parts)
	{
		var asset = new GAFAnimationAsset { name = "placeholder" };
		for (int i = 0; i < parts.Length; i++)
			asset.sequences.Add(new GAFSequenceData { name = "part_" + (i + 1), startFrame = (uint)parts[i].start, endFrame = (uint)parts[i].end });
		return asset;
	}

	/// <summary>count sequences of length frames each: part_k spans (k-1)*length+1 .. k*length.</summary>
	public static GAFAnimationAsset Uniform(int count, int length) =>
		Parts(Enumerable.Range(0, count).Select(k => (k * length + 1, (k + 1) * length)).ToArray());

	/// <summary>The default clip: 12 parts of 15 frames (drop targets, hotspots, enemies, range targets ...).</summary>
	public static GAFAnimationAsset DefaultAsset() => Uniform(12, 15);

	/// <summary>
	/// Fills what the inspector would: every public GameObject field left null gets a blank child,
	/// every GameObject[] gets the given size (null entries filled), every AudioClip[] gets clips.
	/// </summary>
	public static void Wire(Component c, Transform parent, params (string field, int size)[] sizes)
	{
		parent ??= c.transform;
		foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			string nm = c.name + "." + f.Name;
			int size = sizes.FirstOrDefault(s => s.field == f.Name).size;
			if (f.FieldType == typeof(GameObject) && (GameObject)f.GetValue(c) == null)
				f.SetValue(c, Blank(nm, parent));
			else if (f.FieldType == typeof(GameObject[]))
			{
				var arr = (GameObject[])f.GetValue(c);
				if (arr == null || arr.Length == 0) arr = new GameObject[size];
				for (int i = 0; i < arr.Length; i++) if (arr[i] == null) arr[i] = Blank(nm + "." + i, parent);
				f.SetValue(c, arr);
			}
			else if (f.FieldType == typeof(AudioClip[]) && ((AudioClip[])f.GetValue(c) ?? new AudioClip[0]).Length == 0)
				f.SetValue(c, Enumerable.Range(1, size).Select(i => new AudioClip { name = f.Name + i, length = 1 }).ToArray());
		}
	}

	public static void Wire(Component c, params (string field, int size)[] sizes) => Wire(c, null, sizes);

	static T Add<T>(string name, Transform parent = null, float x = 0, float y = 0) where T : Component => Make(name, parent, x, y).AddComponent<T>();

	// ---- Loading, Holder / gameplay, Intro, Main ----

	static void BuildLoading()
	{
		Wire(Add<loading>("loading"));
	}

	static void BuildHolder()
	{
		Add<mainMenu>("mainMenu");
		Add<audioR>("audioR").gameObject.AddComponent<AudioSource>();
		Add<dontDestroy>("dontDestroy");
		var ls = Add<loadScene>("loadScene");
		Wire(ls);
		ls.loadingPanel.SetActive(false);
		Add<SceneTrigger>("sceneTrigger").sceneName = "Intro";
		Add<AdmobAdsController>("AdmobAdsController");
		Add<UnityAdsController>("UnityAdsController");
		Add<AdsTest>("AdsTest");
		Wire(Add<swfControl>("swfControl"));
		Add<jsonSave>("jsonSave");
	}

	static void BuildIntro()
	{
		var intro = Add<tripleBarrelIntro>("tripleBarrelIntro");
		Wire(intro);
		intro.gunshotFlash.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		intro.loading.SetActive(false);
	}

	static void BuildMain()
	{
		Add<GAFSceneController>("GAFSceneController");
		Clip("demoClip", null, DefaultAsset()).GetComponent<GAFBakedMovieClip>().setSequence("part_1", true);
	}

	// ---- userVars: progAll and everything that reads progAll._instance ----

	/// <summary>Placeholder timelines for progAll.anims, chosen so the frames each script compares
	/// currentFrameNumber with fall inside the sequence it plays at that moment.</summary>
	static GAFAnimationAsset AnimAsset(int i)
	{
		switch (i)
		{
			case 0: return Uniform(12, 170);
			case 4: return Weapon();
			case 11: return Parts((1, 44), (245, 320), (45, 244));
			case 15: return Parts((1, 3), (25, 40), (4, 24));
			case 16: return Parts((1, 100), (101, 162));
			case 19: return Parts((1, 200), (201, 246));
			case 20: return Uniform(12, 700);
			case 21: case 23: case 90: return Uniform(12, 30);
			case 25: return Parts((1, 40), (41, 77), (78, 120), (121, 160), (161, 210), (211, 300), (301, 385));
			case 26: case 45: return Uniform(12, 100);
			case 29: return Parts((1, 40), (41, 60), (61, 90), (91, 150), (151, 282), (283, 320));
			case 31: return Parts((1, 40), (41, 85));
			case 32: return Parts((1, 352), (353, 400), (401, 464), (465, 520));
			case 33: return Parts((1, 196), (197, 220), (221, 243), (244, 280));
			case 42: return Parts((1, 30), (31, 60), (61, 100), (101, 190));
			case 48: return Parts((42, 150), (1, 41), (151, 200));
			case 53: return Parts((1, 50), (51, 143), (144, 200));
			case 61: return Uniform(12, 200);
			case 63: return Uniform(12, 356);
			case 66: return Uniform(12, 40);
			case 70: return Parts((1, 65), (66, 216), (217, 300));
			case 79: return Uniform(12, 150);
			case 80: return Uniform(12, 50);
			case 91: return Parts((1, 60), (61, 325), (326, 435));
			default: return DefaultAsset();
		}
	}

	/// <summary>The weapon clip anims[4]: a 300-frame section per weapon of ten parts each (part_1 idle,
	/// 2 shot to 88, 3 / 4 hit to 112 / 135, 5 death to 195, 6 lowering 196..300).</summary>
	static GAFAnimationAsset Weapon()
	{
		var rel = new[] { (1, 60), (61, 88), (89, 112), (113, 135), (136, 195), (196, 300), (300, 300), (300, 300), (300, 300), (300, 300) };
		return Parts(Enumerable.Range(0, 3).SelectMany(w => rel.Select(p => (p.Item1 + 300 * w, p.Item2 + 300 * w))).ToArray());
	}

	static readonly int[] dropTargetLvls = { 1, 7, 12, 12, 14, 14, 17, 21, 22, 27, 29, 30, 31, 33, 36, 42 };
	static readonly int[] enemyLvls = { 3, 13, 19, 22, 24, 25, 26, 28, 37, 39, 40, 41 };
	static readonly Dictionary<int, int> itemLvls = new Dictionary<int, int> { { 1, 1 }, { 5, 5 }, { 6, 5 }, { 7, 5 }, { 13, 10 }, { 14, 11 }, { 18, 15 }, { 19, 15 } };
	/// <summary>Chapter of each hidden item (progAll.hiddenCompletion) and that chapter's first level.</summary>
	static readonly int[] hiddenChapter = { 0, 1, 1, 2, 2, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 6, 6, 6, 7, 7 };
	static readonly int[] chapterLvl = { 0, 1, 4, 9, 16, 23, 29, 37 };
	/// <summary>Hold-to-act hotspots: level, act (holdComplete), id, position.</summary>
	static readonly (int lvl, float act, int id, float x, float y)[] hotspots =
		{ (1, -2, 1, 450, 0), (2, 1, 2, -450, 0), (2, -3, 3, 0, 250), (4, 2, 4, -450, 0), (16, -10, 5, 450, 0), (22, 46, 6, 0, -250), (48, -23, 7, -300, 0) };

	static void BuildUserVars()
	{
		// progAll's object is the stage: scaled so that its children's local units are screen pixels
		// (72 px per world unit), as the scripts' distances (45, 50, 120, 160 ...) assume.
		var prog = Add<progAll>("progAll");
		var st = prog.transform;
		st.localScale = new Vector3(1 / 72f, 1 / 72f, 1);
		var cnt = Make("cntBoxx", st);
		prog.cntBoxx = cnt;
		prog.lvls = Enumerable.Range(1, 51).Select(i => Make("lvl" + i, cnt.transform)).ToArray();
		prog.hubs = Enumerable.Range(1, 21).Select(i => Make("hub" + i, st)).ToArray();
		Transform L(int n) => prog.lvls[n - 1].transform;
		Transform H(int n) => prog.hubs[n - 1].transform;

		// The crosshair: Physics2D.Raycast takes its local position as a world point, so its parent is
		// the scene root (origin, scale 1).
		prog.mireeBoxx = Blank("mireeBoxx");

		// Cursor with the held item's visuals and the 16 drop targets in their levels.
		var cursor = Blank("cursor", st);
		prog.cursor = cursor;
		var cp = cursor.AddComponent<cursorProg>();
		cp.dropTargets = dropTargetLvls.Select((lv, i) => Clip("dropTarget" + i, L(lv), DefaultAsset(), i % 2 == 0 ? 0 : 250, 0)).ToArray();
		Wire(cp, ("items", 89), ("boxx", 2));

		// Arrays read by index: sizes follow the highest index the scripts use.
		var animsBox = Make("progAll.anims", st);
		prog.anims = Enumerable.Range(0, 92).Select(i => Clip("progAll.anims." + i, animsBox.transform, AnimAsset(i))).ToArray();
		var interrBox = Make("progAll.interrBoxx", st);
		prog.interrBoxx = Enumerable.Range(0, 68).Select(i => i >= 15 && i <= 26
			? ItemsSlot(i - 14, H(10), -550 + (i - 15) % 6 * 220, i < 21 ? 120 : -120)
			: Blank("progAll.interrBoxx." + i, interrBox.transform)).ToArray();
		var itemsBox = Make("progAll.items", st);
		prog.items = Enumerable.Range(0, 20).Select(i => Blank("progAll.items." + i, itemLvls.TryGetValue(i, out var lv) ? L(lv) : itemsBox.transform, 100 * (i % 3) - 100, -100)).ToArray();
		var boxxBox = Make("progAll.boxx", st);
		prog.boxx = Enumerable.Range(0, 92).Select(i => Blank("progAll.boxx." + i, boxxBox.transform)).ToArray();
		prog.boxx[81].AddComponent<ParticleSystem>();
		prog.boxx[82].AddComponent<ParticleSystem>();
		prog.cutscenes = Enumerable.Range(0, 5).Select(i => Make("progAll.cutscenes." + i, st)).ToArray();
		prog.cutscenesGaf = prog.cutscenes.Select((c, i) => Clip("progAll.cutscenesGaf." + i, c.transform, Uniform(1, 1300))).ToArray();
		foreach (var c in prog.cutscenes) c.SetActive(false);
		prog.sparks = Enumerable.Range(0, 3).Select(i => Clip("progAll.sparks." + i, st, DefaultAsset())).ToArray();
		prog.muzBox = Blank("progAll.muzBox", st);
		prog.muzBox.AddComponent<AudioSource>();
		prog.sfxBox = Make("progAll.sfxBox", st);
		prog.hub7_txx_1 = Blank("progAll.hub7_txx_1", H(7));
		prog.hub7_txx_2 = Blank("progAll.hub7_txx_2", H(7));
		prog.chapterTxxBoxx_1 = Blank("progAll.chapterTxxBoxx_1", H(16));
		prog.chapterTxxBoxx_2 = Blank("progAll.chapterTxxBoxx_2", H(16));
		var transBox = Make("progAll.transitions", st);
		prog.transitions = Enumerable.Range(1, 3).Select(t =>
		{
			var tr = Add<transitions>("transition" + t, transBox.transform);
			tr.type = t;
			Wire(tr);
			return tr.gameObject;
		}).ToArray();
		Wire(prog, Make("progAll.misc", st).transform, ("mobileBoxx", 4), ("tutoBoxx", 6), ("dialPositions", 19),
			("bloodBurst", 3), ("bloodVapor", 3), ("muz", 16), ("sfx", 146));
		for (int i = 0; i < prog.dialPositions.Length; i++) prog.dialPositions[i].transform.localPosition = new Vector3(-540 + 60 * i, 300 - 30 * i, 0);
		prog.packageBoxx.SetActive(false); // shown when an enemy that drops it dies

		// Scripts that read progAll._instance, each under the hub or level it belongs to.
		Wire(Add<storyline>("storyline", st));
		var tuto = Add<tutorials>("tutorials", st);
		tuto.boxx = prog.tutoBoxx;
		Add<changeTxt>("changeTxt", st).gameObject.AddComponent<Text>();

		// Hold-to-act: movingMcs shows ten slots in the cursor's space; movingMc hotspots in levels.
		var mcs = Add<movingMcs>("movingMcs", st);
		mcs.gaf = Enumerable.Range(0, 10).Select(i => Clip("movingMcs.gaf." + i, mcs.transform, DefaultAsset())).ToArray();
		foreach (var h in hotspots)
		{
			var mc = Add<movingMc>("hotspot" + h.id, L(h.lvl), h.x, h.y);
			mc.act = h.act;
			mc.id = h.id;
		}

		// Scene items to pick up (takeItem.doIt), hidden items per chapter.
		foreach (var (lv, nb) in new[] { (1, 2), (5, 6), (15, 19) })
		{
			var ti = Add<takeItem>("takeItem" + nb, L(lv), 300, -200);
			ti.itemNb = nb;
			ti.gameObject.AddComponent<Collider2D>().size = new Vector2(100, 100);
		}
		for (int nb = 1; nb < hiddenChapter.Length; nb++)
		{
			var hi = Add<hiddenItems>("hidden" + nb, L(chapterLvl[hiddenChapter[nb]]), -500 + 150 * (nb % 4), 250);
			hi.nb = nb;
			hi.additionalCondition = hiddenChapter[nb];
			hi.bt = Blank("hidden" + nb + ".bt", hi.transform);
			hi.bt.AddComponent<Image>();
			Wire(hi);
		}

		// Shooting: enemies in the aiming levels, the range's targets in levels 49 / 50.
		foreach (var lv in enemyLvls) Enemies(lv, L(lv));
		foreach (var lv in new[] { 49, 50 })
		{
			var range = Add<shootinRangePanels>("range" + lv, L(lv));
			range.lvl = lv;
			range.boxx = Enumerable.Range(0, 12).Select(i =>
			{
				var fx = Add<customFx>("range" + lv + ".panel" + i, range.transform, -550 + i % 6 * 220, i < 6 ? 100 : -150);
				fx.nb = i;
				fx.nbf = 1;
				fx.gameObject.tag = "shootPanel";
				fx.gameObject.AddComponent<Collider2D>().size = new Vector2(80, 120);
				fx.box = Clip("range" + lv + ".target" + i, fx.transform, DefaultAsset());
				return fx.box;
			}).ToArray();
		}
		var wi = Add<weaponInter>("weaponInter", H(9), 500, -300);
		Wire(wi, ("weapons", 3), ("ammo", 24));
		for (int nb = 1; nb <= 3; nb++)
		{
			var we = Add<weaponEquip>("weaponEquip" + nb, H(6), -600 + 300 * nb, 0);
			we.nb = nb;
			Wire(we);
		}

		// Inventory slots (itemsSlot, above), computer puzzle, clock, chapter select, achievements.
		var puzzle = Add<computerPuzzle>("puzzle", L(18));
		Wire(puzzle, ("boxx", 3));
		var clk = Add<clock>("clock", H(16));
		clk.animPanel_1 = Clip("clock.animPanel_1", clk.transform, DefaultAsset());
		clk.animPanel_2 = Clip("clock.animPanel_2", clk.transform, DefaultAsset());
		Wire(clk);
		// Slots of 250: nextChap's 105 jump plus its 7 px/frame glide (about 166 in all) must pass half a slot.
		var chapters = Add<drag>("chapters", H(21));
		chapters.slotSizeX = 250;
		chapters.minX = -1500;
		chapters.maxX = 0;
		Wire(chapters, ("boxx", 7), ("txxBoxx", 13));
		for (int i = 0; i < 7; i++)
		{
			chapters.boxx[i].transform.localPosition = new Vector3(250 * i, 0, 0);
			chapters.boxx[i].AddComponent<chapterLock>().nb = i + 1;
		}
		var achievements = Add<dragAchivs>("achievements", H(20));
		achievements.minX = -2000;
		achievements.maxX = 0;
		achievements.dragOnY = false;
		achievements.slotSizeX = 170;
		for (int nb = 0; nb <= 15; nb++)
		{
			var ab = Add<achivBoxx>("achivBoxx" + nb, nb == 0 ? prog.interrBoxx[60].transform : achievements.transform, nb == 0 ? 0 : 170 * (nb - 1), 0);
			ab.nb = nb;
			Wire(ab, ("boxx", 15), ("txx", 2));
		}

		// Texts, effects and layout helpers.
		foreach (var (name, hub, tx, fx) in new[] { ("setTx.title", 2, 2, 0), ("setTx.muz", 18, 19, 101), ("setTx.sfx", 18, 20, 102) })
		{
			var s = Blank(name, H(hub)).AddComponent<setTx>();
			s.tx = tx;
			s.customFx = fx;
			s.txxBoxx = s.gameObject;
		}
		foreach (var (name, parent, fx, nb) in new[] { ("fx.shrink", H(2), 1, 0), ("fx.credits", H(19), 2, 0), ("fx.delayed", H(2), 3, 0), ("fx.shots", L(1), 4, 0),
			("fx.lvl37", L(37), 5, 0), ("fx.rain", H(2), 6, 0), ("fx.newHideout", H(3), 7, 0), ("fx.scroll", H(17), 8, 0), ("fx.home", H(9), 11, 0) })
		{
			var c = Add<customFx>(name, parent, fx == 11 ? -580 : 0, fx == 11 ? 310 : 0);
			c.fx = fx;
			c.nb = nb;
			c.box = Blank(name + ".box", c.transform, 0, fx == 2 ? -455 : 0);
		}
		string[] pins = { "cornerLU", "cornerRU", "cornerLD", "cornerRD", "borderU", "borderR", "borderD", "borderL" };
		int[] pinX = { -600, 600, -600, 600, 0, 600, 0, -600 }, pinY = { 320, 320, -320, -320, 320, 0, -320, 0 };
		for (int i = 0; i < pins.Length; i++)
		{
			var r = Blank("resp." + pins[i], H(9), pinX[i], pinY[i]).AddComponent<responsivness>();
			typeof(responsivness).GetField(pins[i]).SetValue(r, true);
		}
		Blank("resp.bgScale", H(2)).AddComponent<responsivness>().bgScale = true;
		Blank("resp.follow", H(9), 200, 100).AddComponent<responsivness>().customFx = 1;
		for (int i = 1; i <= 3; i++) Blank("lightDust" + i, H(2)).AddComponent<lightDust>();
		var col = Add<Colorizer>("colorizer", L(51));
		col.TintColor = new Color(1, 0.5f, 0.2f, 1);
		for (int i = 1; i <= 2; i++)
		{
			var mat = new Material();
			mat.SetColor("_TintColor", new Color(1, 1, 1, 0.5f));
			Blank("colorizer.sprite" + i, col.transform).GetComponent<SpriteRenderer>().sharedMaterial = mat;
		}
		Add<Light>("colorizer.light", col.transform);
		var water = Blank("water", L(51));
		water.GetComponent<SpriteRenderer>().sharedMaterial = new Material();
		water.AddComponent<Water2DScript>();
		var ip = Add<initPosi>("initPosi", H(20), 0, -450);
		ip.posiY = -450;
		var ist = Add<initStuff>("initStuff", H(3), 100, 100);
		ist.posiX = ist.posiY = 100;
		Add<hideShow>("hideShow", H(2));
		Add<openUrl>("openUrl", H(2));
		Add<progInter>("progInter", H(9));

		// Unity's designer leaves hubs and levels for progAll.Start to show; they are woken when shown.
		foreach (var go in prog.hubs.Concat(prog.lvls)) go.SetActive(false);
	}

	/// <summary>Inventory slot nb: progAll.interrBoxx[14 + nb] in hub 10, with its item visuals.</summary>
	static GameObject ItemsSlot(int nb, Transform hub, float x, float y)
	{
		var slot = Add<itemsSlot>("itemsSlot" + nb, hub, x, y);
		slot.nb = nb;
		slot.gameObject.AddComponent<SpriteRenderer>();
		slot.gameObject.AddComponent<Text>();
		Wire(slot, ("items", 88), ("boxx", 2));
		return slot.gameObject;
	}

	/// <summary>Two enemies walking between a far (small) and a near (large) marker; the first child of
	/// each holds its hit areas, the second its clip (anims[0]).</summary>
	static void Enemies(int lvl, Transform level)
	{
		string nm = "enemy.lvl" + lvl;
		var min = Make(nm + ".min", level, -300, 0);
		min.transform.localScale = new Vector3(0.6f, 0.6f, 1);
		var max = Make(nm + ".max", level, 300, -150);
		for (int k = 1; k <= 2; k++)
		{
			var e = Add<enemy>(nm + "." + k, level, k == 1 ? -150 : 150, -50);
			var hit = Make(e.name + ".hit", e.transform);
			var body = Make(e.name + ".body", hit.transform);
			body.tag = "hittEnemy";
			var bc = body.AddComponent<Collider2D>();
			bc.size = new Vector2(100, 150);
			bc.offset = new Vector2(0, 75);
			var head = Make(e.name + ".head", hit.transform);
			head.tag = "hittEnemyHead";
			var hc = head.AddComponent<Collider2D>();
			hc.size = new Vector2(60, 60);
			hc.offset = new Vector2(0, 180);
			e.anims = new[] { Clip(e.name + ".clip", e.transform, DefaultAsset()) };
			e.sizeMin = min;
			e.sizeMax = max;
		}
	}
}
