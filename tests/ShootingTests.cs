/*
 * Covers the shooting levels: enemies, firing, ammunition and reloads, accuracy, weapons and the
 * armory, damage to the player, game over and retry, tutorial hints and the shooting range.
 * InLevel starts chapter 1 and waits 700 frames, then forces hub 9 and the given level, so each
 * test begins in play with that level's enemies placed. AimAt and AimAtEnemy pan the view by
 * setting cntSx and cntSy, so a shot lands under the crosshair. Fire and StopFire hold and release
 * the fire button through buttonAct 502 and 501.
 */
using System.Linq;
using GAF.Core;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static System.FormattableString;

public class ShootingTests : EngineTest
{
	static progAll P => Get<progAll>("progAll");
	static bool On(string name) => Engine.Find(name).activeSelf;
	static string Seq(GameObject clip) => clip.GetComponent<GAFMovieClip>().currentSequence.name;

	/// <summary>From the start: chapter 1, then the level in play (hub 9).</summary>
	static void InLevel(int lvl)
	{
		StartGame();
		// Forcing hub 9 and the level after 700 frames puts the chosen level in play wherever the
		// chapter's story has got to.
		Run("click progAll chapterGo 1", "frames 700", "click progAll switchHub 9", "click progAll switchLvl " + lvl, "frames 60");
	}

	/// <summary>Pans the view (as a drag does) so that the point up units above t, scaled with it, is under the crosshair.</summary>
	static void AimAt(Transform t, float up = 0) =>
		Run(Invariant($"set progAll cntSx {-P.zoomed * t.localPosition.x}"), Invariant($"set progAll cntSy {-P.zoomed * (t.localPosition.y + up * t.localScale.y)}"), "frames 25");

	/// <summary>Waits until the enemy walks, then until it stops at its target (it stays there 2 s or more), then aims up units above its feet.</summary>
	static enemy AimAtEnemy(string name, float up)
	{
		var t = Engine.Find(name).transform;
		bool walked = false;
		// Compares positions frame by frame. walked becomes true on the first move, and the loop
		// stops on the first still frame after that. The 900-frame cap ends the wait for an enemy
		// that never moves or never stops.
		for (int i = 0; i < 900; i++)
		{
			var last = t.localPosition;
			Frames(1);
			bool still = t.localPosition.x == last.x && t.localPosition.y == last.y;
			if (walked && still) break;
			walked |= !still;
		}
		AimAt(t, up);
		return t.GetComponent<enemy>();
	}

	/// <summary>The fire button held (buttonAct 502) with a press away from the panning side; one frame.</summary>
	static void Fire() => Run("mouse 1100 150", "press", "click progAll buttonAct 502", "frames 1");
	/// <summary>
	/// Releasing the press and sending buttonAct 501 ends a held shot. Weapon 2 keeps firing while
	/// the button is held.
	/// </summary>
	static void StopFire() => Run("release", "click progAll buttonAct 501", "frames 1");

	/// <summary>
	/// True if any sfxBox source currently has the named clip.
	/// </summary>
	static bool Played(string clip) => Engine.Find("progAll.sfxBox").GetComponents<AudioSource>().Any(a => a.clip.name == clip);

	[Fact]
	public void LivingEnemiesKeepAimingOnUntilTwoSecondsAfterTheLastThreat()
	{
		// The two enemies keep the aim view and crosshair on. With both at 0 energy the view is
		// still on after 100 frames and off by 130.
		InLevel(3);
		Assert.True(P.povOn);
		Assert.True(On("mireeBoxx"));
		Run("set enemy.lvl3.1 energy 0", "set enemy.lvl3.2 energy 0", "frames 100");
		Assert.True(P.povOn);
		Run("frames 30");
		Assert.False(P.povOn);
		Assert.False(On("mireeBoxx"));
	}

	[Fact]
	public void AShotSpendsAmmoAndDamagesTheEnemyUnderTheCrosshair()
	{
		InLevel(3);
		// A shot 75 above the feet spends one of 10 rounds, counts a shot and a hit, and plays
		// part_2 on anims 4. It takes 26 from 100 energy and raises alerted to 2.
		var e = AimAtEnemy("enemy.lvl3.1", 75);
		Fire();
		Assert.Equal(9, P.uv_ammo_1);
		Assert.Equal(1f, P.uv_accuracyShots);
		Assert.Equal(1f, P.uv_accuracyHits);
		Assert.Equal("part_2", P.anims[4].GetComponent<GAFBakedMovieClip>().currentSequence.name);
		Assert.Equal(74f, e.energy);
		Assert.Equal(2f, e.alerted);
		Assert.Contains(Seq(e.anims[0]), new[] { "part_6", "part_7", "part_8" });
		// 30 more frames with the button held fire nothing else with weapon 1.
		Run("frames 30");
		Assert.Equal(9, P.uv_ammo_1);
	}

	[Fact]
	public void HeadshotsDoubleTheDamageAndAKillIsNoHit()
	{
		InLevel(3);
		// A shot 180 up takes 52, twice the body's 26, and leaves 48.
		var e = AimAtEnemy("enemy.lvl3.1", 180);
		Fire();
		StopFire();
		Assert.Equal(48f, e.energy);
		Assert.Equal(1f, P.uv_accuracyHits);
		// Weapon 3 takes 200, so energy ends at -152. The kill counts as a shot but not a hit, and
		// weapon 3 goes from 5 to 4 rounds.
		Run("set progAll uv_weapon 3", "frames 80");
		AimAtEnemy("enemy.lvl3.1", 75);
		Fire();
		Assert.Equal(-152f, e.energy);
		Assert.Equal(2f, P.uv_accuracyShots);
		Assert.Equal(1f, P.uv_accuracyHits);
		Assert.Equal(4, P.uv_ammo_3);
	}

	[Fact]
	public void WeaponTwoFiresOnWhileHeldAndAnEmptyMagazineClicks()
	{
		InLevel(3);
		// Weapon 2 starts with 24 rounds. One held frame fires once, and 29 more frames bring it
		// to 17-19 while accuracyShots still counts 1.
		Run("set progAll uv_weapon 2", "frames 1");
		Fire();
		Assert.Equal(23, P.uv_ammo_2);
		Run("frames 29");
		Assert.InRange(P.uv_ammo_2, 17, 19);
		Assert.Equal(1f, P.uv_accuracyShots);
		Assert.False(Played("sfx136"));
		// With the magazine at 0 the held button plays sfx136 and the count stays 0.
		Run("set progAll uv_ammo_2 0", "frames 6");
		Assert.Equal(0, P.uv_ammo_2);
		Assert.True(Played("sfx136"));
	}

	[Fact]
	public void SpaceReloadsAnEmptyMagazineOverHalfASecond()
	{
		InLevel(3);
		// Space with a full magazine leaves reloading at 1. Once the magazine is emptied, ammo box
		// 0 hides and anims 90 switches to part_2.
		Run("key space");
		Assert.Equal(1, P.reloading);
		Run("set progAll uv_ammo_1 0", "frames 1");
		var clip = P.anims[90].GetComponent<GAFBakedMovieClip>();
		Assert.Equal("part_2", clip.currentSequence.name);
		Assert.False(On("weaponInter.ammo.0"));
		// Space now starts the reload (2). After 14 frames the clip is near frame 18 and ammo is
		// still 0.
		Run("key space", "frames 14");
		Assert.Equal(2, P.reloading);
		Assert.InRange(clip.currentFrameNumber, 17u, 20u);
		Assert.Equal(0, P.uv_ammo_1);
		// After 17 more frames, about half a second in all, the weapons hold 10, 24 and 5 again.
		// Weapon image 0 and ammo box 9 show, while weapon image 1 and box 10 do not.
		Run("frames 17");
		Assert.Equal(1, P.reloading);
		Assert.Equal((10, 24, 5), (P.uv_ammo_1, P.uv_ammo_2, P.uv_ammo_3));
		Assert.Equal("part_1", clip.currentSequence.name);
		Assert.True(On("weaponInter.weapons.0") && On("weaponInter.ammo.9"));
		Assert.False(On("weaponInter.weapons.1") || On("weaponInter.ammo.10"));
	}

	[Fact]
	public void TheArmoryOffersUnlockedWeaponsAndTheNamesCycle()
	{
		InLevel(3);
		// With weapon 3 unlocked, weaponEquip3.boxx.2 shows while the checked boxes of equips 1
		// and 2 do not.
		Run("set progAll uv_weapon_3 2", "click progAll switchLvl 49", "click progAll switchHub 6", "frames 2");
		Assert.False(On("weaponEquip1.boxx.0") || On("weaponEquip2.boxx.1"));
		Assert.True(On("weaponEquip3.boxx.2"));
		// A click at (1000, 420) picks weapon 1 and stays in level 49. One at (960, 380) picks
		// weapon 3 and moves to level 48, then to hub 9 within 15 frames.
		Run("mouse 1000 420", "press", "frames 1", "release", "frames 1");
		Assert.Equal((1, 49), (P.uv_weapon, P.lvl));
		Run("mouse 960 380", "press", "frames 1", "release");
		Assert.Equal((3, 48), (P.uv_weapon, P.lvl));
		Run("frames 15");
		Assert.Equal(9, P.hub);
		Assert.True(On("weaponInter.weapons.2"));
		// buttonAct 21 leaves weapon 3 selected. Once weapon 1 is unlocked, buttonAct 20 selects
		// it.
		Run("click progAll buttonAct 21");
		Assert.Equal(3, P.uv_weapon);
		Run("set progAll uv_weapon_1 2", "click progAll buttonAct 20");
		Assert.Equal(1, P.uv_weapon);
		Run("click progAll switchHub 7");
		var label = Get<Text>("progAll.hub7_txx_1");
		// switchGun false steps the hub 7 label forward three times, and true steps it back once
		// to charged.
		foreach (var (left, name) in new[] { (false, "suppressed"), (false, "charged"), (false, "silenced"), (true, "charged") })
		{
			Run("click progAll switchGun " + left);
			Assert.Equal(name, label.text);
		}
	}

	[Fact]
	public void EnemiesAreAlertedShootBackAndDieWithTheirCollidersOff()
	{
		InLevel(3);
		var e = Get<enemy>("enemy.lvl3.1");
		var t = e.transform;
		// Enemies are numbered 1 and 2 in their level. Scale y is 0.6 - 0.4 * y / 150, which runs
		// from 0.6 at y 0 to 1 at y -150; y -75 gives 0.8.
		Assert.Equal((1, 2), (e.enemiesNb, Get<enemy>("enemy.lvl3.2").enemiesNb));
		Assert.InRange(t.localPosition.x, -300f, 300f);
		Assert.InRange(t.localPosition.y, -150f, 0f);
		Assert.Equal(0.6f - 0.4f * t.localPosition.y / 150f, t.localScale.y, 3);
		Assert.Equal(1f, e.alerted);
		// alerted goes from 1 to 2 within 150 frames. The loop then waits up to 600 frames for the
		// player's energy to drop, with no package shown yet.
		Run("frames 150");
		Assert.Equal(2f, e.alerted);
		for (int i = 0; i < 60 && P.energy == 100f; i++) Frames(10);
		Assert.True(P.energy < 100f);
		Assert.False(P.packageBoxx.activeSelf);
		// With 20 energy and a drop set, one body shot kills: dead becomes 2, a death sequence
		// plays, both colliders turn off and the package shows.
		Run("set enemy.lvl3.1 energy 20", "set enemy.lvl3.1 dropItem 1");
		AimAtEnemy("enemy.lvl3.1", 75);
		Fire();
		Assert.Equal(2, e.dead);
		Assert.Contains(Seq(e.anims[0]), new[] { "part_9", "part_10", "part_11" });
		Assert.False(Get<Collider2D>("enemy.lvl3.1.body").enabled || Get<Collider2D>("enemy.lvl3.1.head").enabled);
		Assert.True(P.packageBoxx.activeSelf);
		// resetEnemies restores 100 energy, dead 1 and the body collider.
		Run("click progAll resetEnemies", "frames 1");
		Assert.Equal((100f, 1), (e.energy, e.dead));
		Assert.True(Get<Collider2D>("enemy.lvl3.1.body").enabled);
	}

	[Fact]
	public void DamageWaitsToRegenerateAndDeathLeadsToGameOverAndRetry()
	{
		InLevel(3);
		// Both enemies stop seeing the player, so the energy stays at what the direct hited call
		// leaves.
		Run("set enemy.lvl3.1 seeYou false", "set enemy.lvl3.2 seeYou false");
		// hited(20, 100, 200, -5) takes 6.5 energy and sets a 2.5 cooling wait and a 0.065 shake.
		// It also stops animator 28 and places box 31 between 160/170 and 240/170 in y.
		P.hited(20, 100, 200, -5);
		Assert.Equal(93.5f, P.energy, 3);
		Assert.Equal(2.5f, P.energyCooling);
		Assert.Equal(0.065f, P.shake, 4);
		Assert.Equal(0, P.interrBoxx[28].GetComponent<Animator>().playing);
		Assert.InRange(P.interrBoxx[31].transform.localPosition.y, 160 / 170f, 240 / 170f);
		// Energy holds for 120 frames and is back to 100 after 60 more.
		Run("frames 120");
		Assert.Equal(93.5f, P.energy, 3);
		Run("frames 60");
		Assert.Equal(100f, P.energy);
		// A 400 hit plays part_5 on anims 4. The game is still in hub 9 after 200 frames and has
		// reached hub 12 by 260.
		P.hited(400, 0, 0, 0);
		Run("frames 1");
		Assert.Equal("part_5", P.anims[4].GetComponent<GAFBakedMovieClip>().currentSequence.name);
		Run("frames 200");
		Assert.Equal(9, P.hub);
		Run("frames 60");
		Assert.Equal(12, P.hub);
		// buttonAct 19 retries: hub 9, full energy, level 2 instead of 3, and enemiesReset[1] at
		// 2.
		Run("click progAll buttonAct 19", "frames 1");
		Assert.Equal((9, 100f, 2), (P.hub, P.energy, P.lvl));
		Assert.Equal(2f, P.enemiesReset[1]);
		// A retry in level 28 skips back to level 27 with the patrol clip 200 further on.
		Run("click progAll switchLvl 28", "click progAll buttonAct 19");
		Assert.Equal((27, 25), (P.lvl, P.uv_storyStade));
		Assert.Equal(-250f, P.anims[47].transform.localPosition.x);
	}

	[Fact]
	public void AimingInStoryLevelsWaitsForTheirCondition()
	{
		// Level 19 keeps the aim view and crosshair off until uv_item_46 is 2. Switching to the
		// level again then turns the view on within 5 frames.
		InLevel(19);
		Assert.False(P.povOn);
		Assert.False(On("mireeBoxx"));
		Run("set progAll uv_item_46 2", "click progAll switchLvl 19", "frames 5");
		Assert.True(P.povOn);
	}

	[Fact]
	public void PanHintGivesWayToTheAimHintThenAShotToTheReloadHint()
	{
		InLevel(3);
		Assert.Equal((true, false), (On("progAll.tutoBoxx.5"), On("progAll.tutoBoxx.3")));
		// A pan to cntSx 50, cntSy 30 marks tutorial 6 done and swaps the pan hint for the aim
		// hint.
		Run("set progAll cntSx 50", "set progAll cntSy 30", "frames 25");
		Assert.Equal((2, false, true), (P.uv_tuto_6, On("progAll.tutoBoxx.5"), On("progAll.tutoBoxx.3")));
		// Emptying the magazine before any shot shows no reload hint. After a shot, emptying it
		// records tutorial 4 and swaps the aim hint for the reload hint.
		Run("set progAll uv_ammo_1 0", "frames 2");
		Assert.False(On("progAll.tutoBoxx.4"));
		Run("set progAll uv_ammo_1 5");
		Fire();
		StopFire();
		Run("set progAll uv_ammo_1 0", "frames 2");
		Assert.Equal((2, false, true), (P.uv_tuto_4, On("progAll.tutoBoxx.3"), On("progAll.tutoBoxx.4")));
	}

	[Fact]
	public void ARangeRoundPopsTargetsCountsHitsAndEndsWithItsRank()
	{
		InLevel(3);
		// holdComplete -23 in level 48 opens level 49 at stade 1 with 5 in box 54, and stade 2
		// follows within 360 frames.
		Run("click progAll switchLvl 48", "click progAll holdComplete -23", "frames 1");
		Assert.Equal((49, 1f), (P.lvl, P.shootingRangeStade));
		Assert.Equal("5", Get<Text>("progAll.interrBoxx.54").text);
		Run("frames 360");
		Assert.Equal(2f, P.shootingRangeStade);
		var panels = Enumerable.Range(0, 12).Select(i => Get<customFx>("range49.panel" + i)).ToArray();
		// Waits for the first panel with fx 10, the state the test treats as up, and then shoots
		// it. That gives one hit, fx 0 and part_3 on the panel's box.
		customFx up = null;
		for (int i = 0; i < 600 && up == null; i++)
		{
			Frames(1);
			up = panels.FirstOrDefault(f => f.fx == 10);
		}
		AimAt(up.transform);
		Fire();
		StopFire();
		Assert.Equal(1, P.shootingRangeHited);
		Assert.Equal(0, up.fx);
		Assert.Equal("part_3", Seq(up.box));
		// A panel left up with a running timer also ends on part_3 once its shootPanelsTimer runs
		// out.
		customFx other = null;
		for (int i = 0; i < 600 && other == null; i++)
		{
			Frames(1);
			other = panels.FirstOrDefault(f => f.fx == 10 && P.shootPanelsTimer[f.nb] > 0);
		}
		while (P.shootPanelsTimer[other.nb] > 0) Frames(1);
		Assert.Equal("part_3", Seq(other.box));
		// With every other target still up, the spawn picks target 0.
		for (int i = 1; i < 12; i++) P.shootPanelsTimer[i] = 60;
		for (int i = 0; i < 600 && P.shootPanelsTimer[0] <= 0; i++) Frames(1);
		Assert.Equal(10, panels[0].fx);
		while (P.shootingRangeStade != 4f) Frames(10);
		Assert.InRange(P.shootingRangeSpawned, 4, 99);
		Assert.Equal((6, 6f), (P.uv_hideoutRank, P.uv_hideoutRank_1));
		Assert.Equal("[ F ]", Get<Text>("progAll.interrBoxx.56").text);
		// 250 frames later the range is back at stade 0 in level 48. A short press on (340, 360)
		// followed by a hold starts a new round.
		Run("frames 250");
		Assert.Equal((0f, 48), (P.shootingRangeStade, P.lvl));
		Run("mouse 340 360", "press", "frames 2", "release", "frames 2", "press", "frames 60", "release");
		Assert.Equal((49, 1f), (P.lvl, P.shootingRangeStade));
		// updateShootingDif shows killer. switchShootingDif false steps to sniper, then cadet, and
		// true steps back to sniper.
		Run("click progAll switchHub 7", "click progAll updateShootingDif");
		var label = Get<Text>("progAll.hub7_txx_2");
		Assert.Equal("killer", label.text);
		foreach (var (left, name) in new[] { (false, "sniper"), (false, "cadet"), (true, "sniper") })
		{
			Run("click progAll switchShootingDif " + left);
			Assert.Equal(name, label.text);
		}
	}
}
