/*
 * Saves and restores the player's progress through Unity PlayerPrefs, one key per field, and
 * prepares chapter starts and the scene's first frame. loadGo reads the stored values back into
 * the partial class's uv_ fields, and saveGo writes the same keys with the same getter and setter
 * types, so the two methods must change together. clearGame erases every PlayerPrefs key.
 * chapterGo saves first, resets per-run state, seeds a chapter's level, story and inventory slots,
 * then hands off to chapterSwitch and resetEnemies. Awake registers the instance before Start
 * hides every hub and level, shows the current level and runs the initial reset helpers.
 */
using UnityEngine;

public partial class progAll : MonoBehaviour {
	/// <summary>
	/// Restores the saved game only when cheatStart is 0 and a save marker exists; otherwise every
	/// field keeps its current value. A key absent from PlayerPrefs reads back as 0 or 0f, so a
	/// field with no stored key is set to zero rather than left alone.
	/// </summary>
	private void loadGo() {
		if (cheatStart == 0) {
			// The uv_story key serves as the marker that a save exists, because saveGo writes it
			// together with every other key.
			if (PlayerPrefs.HasKey("uv_story")) {
				Debug.Log("[X] GAME LOAD");
				// Integer fields come first, read with GetInt to match the SetInt calls in saveGo
				// for the same keys.
				uv_story = PlayerPrefs.GetInt("uv_story");
				uv_storyStade = PlayerPrefs.GetInt("uv_storyStade");
				uv_lvl = PlayerPrefs.GetInt("uv_lvl");
				uv_weapon = PlayerPrefs.GetInt("uv_weapon");
				uv_weapon_1 = PlayerPrefs.GetInt("uv_weapon_1");
				uv_weapon_2 = PlayerPrefs.GetInt("uv_weapon_2");
				uv_weapon_3 = PlayerPrefs.GetInt("uv_weapon_3");
				uv_chapterUnlock_1 = PlayerPrefs.GetInt("uv_chapterUnlock_1");
				uv_chapterUnlock_2 = PlayerPrefs.GetInt("uv_chapterUnlock_2");
				uv_chapterUnlock_3 = PlayerPrefs.GetInt("uv_chapterUnlock_3");
				uv_chapterUnlock_4 = PlayerPrefs.GetInt("uv_chapterUnlock_4");
				uv_chapterUnlock_5 = PlayerPrefs.GetInt("uv_chapterUnlock_5");
				uv_chapterUnlock_6 = PlayerPrefs.GetInt("uv_chapterUnlock_6");
				uv_chapterUnlock_7 = PlayerPrefs.GetInt("uv_chapterUnlock_7");
				uv_hideout = PlayerPrefs.GetInt("uv_hideout");
				uv_hideoutRank = PlayerPrefs.GetInt("uv_hideoutRank");
				uv_newHideout = PlayerPrefs.GetInt("uv_newHideout");
				// Item states are read as one hundred separate keys, uv_item_1 to uv_item_100,
				// with no loop, so each new item needs its own line here and in saveGo.
				uv_item_1 = PlayerPrefs.GetInt("uv_item_1");
				uv_item_2 = PlayerPrefs.GetInt("uv_item_2");
				uv_item_3 = PlayerPrefs.GetInt("uv_item_3");
				uv_item_4 = PlayerPrefs.GetInt("uv_item_4");
				uv_item_5 = PlayerPrefs.GetInt("uv_item_5");
				uv_item_6 = PlayerPrefs.GetInt("uv_item_6");
				uv_item_7 = PlayerPrefs.GetInt("uv_item_7");
				uv_item_8 = PlayerPrefs.GetInt("uv_item_8");
				uv_item_9 = PlayerPrefs.GetInt("uv_item_9");
				uv_item_10 = PlayerPrefs.GetInt("uv_item_10");
				uv_item_11 = PlayerPrefs.GetInt("uv_item_11");
				uv_item_12 = PlayerPrefs.GetInt("uv_item_12");
				uv_item_13 = PlayerPrefs.GetInt("uv_item_13");
				uv_item_14 = PlayerPrefs.GetInt("uv_item_14");
				uv_item_15 = PlayerPrefs.GetInt("uv_item_15");
				uv_item_16 = PlayerPrefs.GetInt("uv_item_16");
				uv_item_17 = PlayerPrefs.GetInt("uv_item_17");
				uv_item_18 = PlayerPrefs.GetInt("uv_item_18");
				uv_item_19 = PlayerPrefs.GetInt("uv_item_19");
				uv_item_20 = PlayerPrefs.GetInt("uv_item_20");
				uv_item_21 = PlayerPrefs.GetInt("uv_item_21");
				uv_item_22 = PlayerPrefs.GetInt("uv_item_22");
				uv_item_23 = PlayerPrefs.GetInt("uv_item_23");
				uv_item_24 = PlayerPrefs.GetInt("uv_item_24");
				uv_item_25 = PlayerPrefs.GetInt("uv_item_25");
				uv_item_26 = PlayerPrefs.GetInt("uv_item_26");
				uv_item_27 = PlayerPrefs.GetInt("uv_item_27");
				uv_item_28 = PlayerPrefs.GetInt("uv_item_28");
				uv_item_29 = PlayerPrefs.GetInt("uv_item_29");
				uv_item_30 = PlayerPrefs.GetInt("uv_item_30");
				uv_item_31 = PlayerPrefs.GetInt("uv_item_31");
				uv_item_32 = PlayerPrefs.GetInt("uv_item_32");
				uv_item_33 = PlayerPrefs.GetInt("uv_item_33");
				uv_item_34 = PlayerPrefs.GetInt("uv_item_34");
				uv_item_35 = PlayerPrefs.GetInt("uv_item_35");
				uv_item_36 = PlayerPrefs.GetInt("uv_item_36");
				uv_item_37 = PlayerPrefs.GetInt("uv_item_37");
				uv_item_38 = PlayerPrefs.GetInt("uv_item_38");
				uv_item_39 = PlayerPrefs.GetInt("uv_item_39");
				uv_item_40 = PlayerPrefs.GetInt("uv_item_40");
				uv_item_41 = PlayerPrefs.GetInt("uv_item_41");
				uv_item_42 = PlayerPrefs.GetInt("uv_item_42");
				uv_item_43 = PlayerPrefs.GetInt("uv_item_43");
				uv_item_44 = PlayerPrefs.GetInt("uv_item_44");
				uv_item_45 = PlayerPrefs.GetInt("uv_item_45");
				uv_item_46 = PlayerPrefs.GetInt("uv_item_46");
				uv_item_47 = PlayerPrefs.GetInt("uv_item_47");
				uv_item_48 = PlayerPrefs.GetInt("uv_item_48");
				uv_item_49 = PlayerPrefs.GetInt("uv_item_49");
				uv_item_50 = PlayerPrefs.GetInt("uv_item_50");
				uv_item_51 = PlayerPrefs.GetInt("uv_item_51");
				uv_item_52 = PlayerPrefs.GetInt("uv_item_52");
				uv_item_53 = PlayerPrefs.GetInt("uv_item_53");
				uv_item_54 = PlayerPrefs.GetInt("uv_item_54");
				uv_item_55 = PlayerPrefs.GetInt("uv_item_55");
				uv_item_56 = PlayerPrefs.GetInt("uv_item_56");
				uv_item_57 = PlayerPrefs.GetInt("uv_item_57");
				uv_item_58 = PlayerPrefs.GetInt("uv_item_58");
				uv_item_59 = PlayerPrefs.GetInt("uv_item_59");
				uv_item_60 = PlayerPrefs.GetInt("uv_item_60");
				uv_item_61 = PlayerPrefs.GetInt("uv_item_61");
				uv_item_62 = PlayerPrefs.GetInt("uv_item_62");
				uv_item_63 = PlayerPrefs.GetInt("uv_item_63");
				uv_item_64 = PlayerPrefs.GetInt("uv_item_64");
				uv_item_65 = PlayerPrefs.GetInt("uv_item_65");
				uv_item_66 = PlayerPrefs.GetInt("uv_item_66");
				uv_item_67 = PlayerPrefs.GetInt("uv_item_67");
				uv_item_68 = PlayerPrefs.GetInt("uv_item_68");
				uv_item_69 = PlayerPrefs.GetInt("uv_item_69");
				uv_item_70 = PlayerPrefs.GetInt("uv_item_70");
				uv_item_71 = PlayerPrefs.GetInt("uv_item_71");
				uv_item_72 = PlayerPrefs.GetInt("uv_item_72");
				uv_item_73 = PlayerPrefs.GetInt("uv_item_73");
				uv_item_74 = PlayerPrefs.GetInt("uv_item_74");
				uv_item_75 = PlayerPrefs.GetInt("uv_item_75");
				uv_item_76 = PlayerPrefs.GetInt("uv_item_76");
				uv_item_77 = PlayerPrefs.GetInt("uv_item_77");
				uv_item_78 = PlayerPrefs.GetInt("uv_item_78");
				uv_item_79 = PlayerPrefs.GetInt("uv_item_79");
				uv_item_80 = PlayerPrefs.GetInt("uv_item_80");
				uv_item_81 = PlayerPrefs.GetInt("uv_item_81");
				uv_item_82 = PlayerPrefs.GetInt("uv_item_82");
				uv_item_83 = PlayerPrefs.GetInt("uv_item_83");
				uv_item_84 = PlayerPrefs.GetInt("uv_item_84");
				uv_item_85 = PlayerPrefs.GetInt("uv_item_85");
				uv_item_86 = PlayerPrefs.GetInt("uv_item_86");
				uv_item_87 = PlayerPrefs.GetInt("uv_item_87");
				uv_item_88 = PlayerPrefs.GetInt("uv_item_88");
				uv_item_89 = PlayerPrefs.GetInt("uv_item_89");
				uv_item_90 = PlayerPrefs.GetInt("uv_item_90");
				uv_item_91 = PlayerPrefs.GetInt("uv_item_91");
				uv_item_92 = PlayerPrefs.GetInt("uv_item_92");
				uv_item_93 = PlayerPrefs.GetInt("uv_item_93");
				uv_item_94 = PlayerPrefs.GetInt("uv_item_94");
				uv_item_95 = PlayerPrefs.GetInt("uv_item_95");
				uv_item_96 = PlayerPrefs.GetInt("uv_item_96");
				uv_item_97 = PlayerPrefs.GetInt("uv_item_97");
				uv_item_98 = PlayerPrefs.GetInt("uv_item_98");
				uv_item_99 = PlayerPrefs.GetInt("uv_item_99");
				uv_item_100 = PlayerPrefs.GetInt("uv_item_100");
				// The twelve slot values are restored here, but chapterGo clears and reassigns all
				// of them when a chapter starts.
				uv_slot_1 = PlayerPrefs.GetInt("uv_slot_1");
				uv_slot_2 = PlayerPrefs.GetInt("uv_slot_2");
				uv_slot_3 = PlayerPrefs.GetInt("uv_slot_3");
				uv_slot_4 = PlayerPrefs.GetInt("uv_slot_4");
				uv_slot_5 = PlayerPrefs.GetInt("uv_slot_5");
				uv_slot_6 = PlayerPrefs.GetInt("uv_slot_6");
				uv_slot_7 = PlayerPrefs.GetInt("uv_slot_7");
				uv_slot_8 = PlayerPrefs.GetInt("uv_slot_8");
				uv_slot_9 = PlayerPrefs.GetInt("uv_slot_9");
				uv_slot_10 = PlayerPrefs.GetInt("uv_slot_10");
				uv_slot_11 = PlayerPrefs.GetInt("uv_slot_11");
				uv_slot_12 = PlayerPrefs.GetInt("uv_slot_12");
				uv_ammo_1 = PlayerPrefs.GetInt("uv_ammo_1");
				uv_ammo_2 = PlayerPrefs.GetInt("uv_ammo_2");
				uv_ammo_3 = PlayerPrefs.GetInt("uv_ammo_3");
				uv_ac_1 = PlayerPrefs.GetInt("uv_ac_1");
				uv_ac_2 = PlayerPrefs.GetInt("uv_ac_2");
				uv_ac_3 = PlayerPrefs.GetInt("uv_ac_3");
				uv_ac_4 = PlayerPrefs.GetInt("uv_ac_4");
				uv_ac_5 = PlayerPrefs.GetInt("uv_ac_5");
				uv_ac_6 = PlayerPrefs.GetInt("uv_ac_6");
				uv_ac_7 = PlayerPrefs.GetInt("uv_ac_7");
				uv_ac_8 = PlayerPrefs.GetInt("uv_ac_8");
				uv_ac_9 = PlayerPrefs.GetInt("uv_ac_9");
				uv_ac_10 = PlayerPrefs.GetInt("uv_ac_10");
				uv_ac_11 = PlayerPrefs.GetInt("uv_ac_11");
				uv_ac_12 = PlayerPrefs.GetInt("uv_ac_12");
				uv_ac_13 = PlayerPrefs.GetInt("uv_ac_13");
				uv_ac_14 = PlayerPrefs.GetInt("uv_ac_14");
				uv_ac_15 = PlayerPrefs.GetInt("uv_ac_15");
				uv_ac_16 = PlayerPrefs.GetInt("uv_ac_16");
				uv_ac_17 = PlayerPrefs.GetInt("uv_ac_17");
				uv_ac_18 = PlayerPrefs.GetInt("uv_ac_18");
				uv_ac_19 = PlayerPrefs.GetInt("uv_ac_19");
				uv_ac_20 = PlayerPrefs.GetInt("uv_ac_20");
				// Twenty-four hidden flags and then twenty tutorial flags follow; chapterGo sets
				// several tutorial flags to 1 for the first chapter.
				uv_hidden_1 = PlayerPrefs.GetInt("uv_hidden_1");
				uv_hidden_2 = PlayerPrefs.GetInt("uv_hidden_2");
				uv_hidden_3 = PlayerPrefs.GetInt("uv_hidden_3");
				uv_hidden_4 = PlayerPrefs.GetInt("uv_hidden_4");
				uv_hidden_5 = PlayerPrefs.GetInt("uv_hidden_5");
				uv_hidden_6 = PlayerPrefs.GetInt("uv_hidden_6");
				uv_hidden_7 = PlayerPrefs.GetInt("uv_hidden_7");
				uv_hidden_8 = PlayerPrefs.GetInt("uv_hidden_8");
				uv_hidden_9 = PlayerPrefs.GetInt("uv_hidden_9");
				uv_hidden_10 = PlayerPrefs.GetInt("uv_hidden_10");
				uv_hidden_11 = PlayerPrefs.GetInt("uv_hidden_11");
				uv_hidden_12 = PlayerPrefs.GetInt("uv_hidden_12");
				uv_hidden_13 = PlayerPrefs.GetInt("uv_hidden_13");
				uv_hidden_14 = PlayerPrefs.GetInt("uv_hidden_14");
				uv_hidden_15 = PlayerPrefs.GetInt("uv_hidden_15");
				uv_hidden_16 = PlayerPrefs.GetInt("uv_hidden_16");
				uv_hidden_17 = PlayerPrefs.GetInt("uv_hidden_17");
				uv_hidden_18 = PlayerPrefs.GetInt("uv_hidden_18");
				uv_hidden_19 = PlayerPrefs.GetInt("uv_hidden_19");
				uv_hidden_20 = PlayerPrefs.GetInt("uv_hidden_20");
				uv_hidden_21 = PlayerPrefs.GetInt("uv_hidden_21");
				uv_hidden_22 = PlayerPrefs.GetInt("uv_hidden_22");
				uv_hidden_23 = PlayerPrefs.GetInt("uv_hidden_23");
				uv_hidden_24 = PlayerPrefs.GetInt("uv_hidden_24");
				uv_tuto_1 = PlayerPrefs.GetInt("uv_tuto_1");
				uv_tuto_2 = PlayerPrefs.GetInt("uv_tuto_2");
				uv_tuto_3 = PlayerPrefs.GetInt("uv_tuto_3");
				uv_tuto_4 = PlayerPrefs.GetInt("uv_tuto_4");
				uv_tuto_5 = PlayerPrefs.GetInt("uv_tuto_5");
				uv_tuto_6 = PlayerPrefs.GetInt("uv_tuto_6");
				uv_tuto_7 = PlayerPrefs.GetInt("uv_tuto_7");
				uv_tuto_8 = PlayerPrefs.GetInt("uv_tuto_8");
				uv_tuto_9 = PlayerPrefs.GetInt("uv_tuto_9");
				uv_tuto_10 = PlayerPrefs.GetInt("uv_tuto_10");
				uv_tuto_11 = PlayerPrefs.GetInt("uv_tuto_11");
				uv_tuto_12 = PlayerPrefs.GetInt("uv_tuto_12");
				uv_tuto_13 = PlayerPrefs.GetInt("uv_tuto_13");
				uv_tuto_14 = PlayerPrefs.GetInt("uv_tuto_14");
				uv_tuto_15 = PlayerPrefs.GetInt("uv_tuto_15");
				uv_tuto_16 = PlayerPrefs.GetInt("uv_tuto_16");
				uv_tuto_17 = PlayerPrefs.GetInt("uv_tuto_17");
				uv_tuto_18 = PlayerPrefs.GetInt("uv_tuto_18");
				uv_tuto_19 = PlayerPrefs.GetInt("uv_tuto_19");
				uv_tuto_20 = PlayerPrefs.GetInt("uv_tuto_20");
				// Float fields use GetFloat; the getter must match the SetFloat used for the same
				// key in saveGo, or the read returns the default instead of the stored value.
				uv_timer = PlayerPrefs.GetFloat("uv_timer");
				uv_accuracyShots = PlayerPrefs.GetFloat("uv_accuracyShots");
				uv_accuracyHits = PlayerPrefs.GetFloat("uv_accuracyHits");
				uv_hidden = PlayerPrefs.GetFloat("uv_hidden");
				// Per-chapter timer, accuracy and rank values exist for chapters 1 to 7, seven
				// keys for each kind.
				uv_chapTimer_1 = PlayerPrefs.GetFloat("uv_chapTimer_1");
				uv_chapTimer_2 = PlayerPrefs.GetFloat("uv_chapTimer_2");
				uv_chapTimer_3 = PlayerPrefs.GetFloat("uv_chapTimer_3");
				uv_chapTimer_4 = PlayerPrefs.GetFloat("uv_chapTimer_4");
				uv_chapTimer_5 = PlayerPrefs.GetFloat("uv_chapTimer_5");
				uv_chapTimer_6 = PlayerPrefs.GetFloat("uv_chapTimer_6");
				uv_chapTimer_7 = PlayerPrefs.GetFloat("uv_chapTimer_7");
				uv_chapAccuracy_1 = PlayerPrefs.GetFloat("uv_chapAccuracy_1");
				uv_chapAccuracy_2 = PlayerPrefs.GetFloat("uv_chapAccuracy_2");
				uv_chapAccuracy_3 = PlayerPrefs.GetFloat("uv_chapAccuracy_3");
				uv_chapAccuracy_4 = PlayerPrefs.GetFloat("uv_chapAccuracy_4");
				uv_chapAccuracy_5 = PlayerPrefs.GetFloat("uv_chapAccuracy_5");
				uv_chapAccuracy_6 = PlayerPrefs.GetFloat("uv_chapAccuracy_6");
				uv_chapAccuracy_7 = PlayerPrefs.GetFloat("uv_chapAccuracy_7");
				uv_chapRank_1 = PlayerPrefs.GetFloat("uv_chapRank_1");
				uv_chapRank_2 = PlayerPrefs.GetFloat("uv_chapRank_2");
				uv_chapRank_3 = PlayerPrefs.GetFloat("uv_chapRank_3");
				uv_chapRank_4 = PlayerPrefs.GetFloat("uv_chapRank_4");
				uv_chapRank_5 = PlayerPrefs.GetFloat("uv_chapRank_5");
				uv_chapRank_6 = PlayerPrefs.GetFloat("uv_chapRank_6");
				uv_chapRank_7 = PlayerPrefs.GetFloat("uv_chapRank_7");
				// The three uv_hideoutRank_N keys are floats and separate from the integer
				// uv_hideoutRank key read above.
				uv_hideoutRank_1 = PlayerPrefs.GetFloat("uv_hideoutRank_1");
				uv_hideoutRank_2 = PlayerPrefs.GetFloat("uv_hideoutRank_2");
				uv_hideoutRank_3 = PlayerPrefs.GetFloat("uv_hideoutRank_3");
			}
		}
	}

	/// <summary>
	/// Writes every uv_ field to PlayerPrefs under the same key that loadGo reads, with no
	/// condition, so it overwrites any earlier save in full.
	/// </summary>
	private void saveGo() {
		// Writing uv_story is what makes loadGo's HasKey check pass on a later load.
		PlayerPrefs.SetInt("uv_story", uv_story);
		PlayerPrefs.SetInt("uv_storyStade", uv_storyStade);
		PlayerPrefs.SetInt("uv_lvl", uv_lvl);
		PlayerPrefs.SetInt("uv_weapon", uv_weapon);
		PlayerPrefs.SetInt("uv_weapon_1", uv_weapon_1);
		PlayerPrefs.SetInt("uv_weapon_2", uv_weapon_2);
		PlayerPrefs.SetInt("uv_weapon_3", uv_weapon_3);
		PlayerPrefs.SetInt("uv_chapterUnlock_1", uv_chapterUnlock_1);
		PlayerPrefs.SetInt("uv_chapterUnlock_2", uv_chapterUnlock_2);
		PlayerPrefs.SetInt("uv_chapterUnlock_3", uv_chapterUnlock_3);
		PlayerPrefs.SetInt("uv_chapterUnlock_4", uv_chapterUnlock_4);
		PlayerPrefs.SetInt("uv_chapterUnlock_5", uv_chapterUnlock_5);
		PlayerPrefs.SetInt("uv_chapterUnlock_6", uv_chapterUnlock_6);
		PlayerPrefs.SetInt("uv_chapterUnlock_7", uv_chapterUnlock_7);
		PlayerPrefs.SetInt("uv_hideout", uv_hideout);
		PlayerPrefs.SetInt("uv_hideoutRank", uv_hideoutRank);
		PlayerPrefs.SetInt("uv_newHideout", uv_newHideout);
		PlayerPrefs.SetInt("uv_item_1", uv_item_1);
		PlayerPrefs.SetInt("uv_item_2", uv_item_2);
		PlayerPrefs.SetInt("uv_item_3", uv_item_3);
		PlayerPrefs.SetInt("uv_item_4", uv_item_4);
		PlayerPrefs.SetInt("uv_item_5", uv_item_5);
		PlayerPrefs.SetInt("uv_item_6", uv_item_6);
		PlayerPrefs.SetInt("uv_item_7", uv_item_7);
		PlayerPrefs.SetInt("uv_item_8", uv_item_8);
		PlayerPrefs.SetInt("uv_item_9", uv_item_9);
		PlayerPrefs.SetInt("uv_item_10", uv_item_10);
		PlayerPrefs.SetInt("uv_item_11", uv_item_11);
		PlayerPrefs.SetInt("uv_item_12", uv_item_12);
		PlayerPrefs.SetInt("uv_item_13", uv_item_13);
		PlayerPrefs.SetInt("uv_item_14", uv_item_14);
		PlayerPrefs.SetInt("uv_item_15", uv_item_15);
		PlayerPrefs.SetInt("uv_item_16", uv_item_16);
		PlayerPrefs.SetInt("uv_item_17", uv_item_17);
		PlayerPrefs.SetInt("uv_item_18", uv_item_18);
		PlayerPrefs.SetInt("uv_item_19", uv_item_19);
		PlayerPrefs.SetInt("uv_item_20", uv_item_20);
		PlayerPrefs.SetInt("uv_item_21", uv_item_21);
		PlayerPrefs.SetInt("uv_item_22", uv_item_22);
		PlayerPrefs.SetInt("uv_item_23", uv_item_23);
		PlayerPrefs.SetInt("uv_item_24", uv_item_24);
		PlayerPrefs.SetInt("uv_item_25", uv_item_25);
		PlayerPrefs.SetInt("uv_item_26", uv_item_26);
		PlayerPrefs.SetInt("uv_item_27", uv_item_27);
		PlayerPrefs.SetInt("uv_item_28", uv_item_28);
		PlayerPrefs.SetInt("uv_item_29", uv_item_29);
		PlayerPrefs.SetInt("uv_item_30", uv_item_30);
		PlayerPrefs.SetInt("uv_item_31", uv_item_31);
		PlayerPrefs.SetInt("uv_item_32", uv_item_32);
		PlayerPrefs.SetInt("uv_item_33", uv_item_33);
		PlayerPrefs.SetInt("uv_item_34", uv_item_34);
		PlayerPrefs.SetInt("uv_item_35", uv_item_35);
		PlayerPrefs.SetInt("uv_item_36", uv_item_36);
		PlayerPrefs.SetInt("uv_item_37", uv_item_37);
		PlayerPrefs.SetInt("uv_item_38", uv_item_38);
		PlayerPrefs.SetInt("uv_item_39", uv_item_39);
		PlayerPrefs.SetInt("uv_item_40", uv_item_40);
		PlayerPrefs.SetInt("uv_item_41", uv_item_41);
		PlayerPrefs.SetInt("uv_item_42", uv_item_42);
		PlayerPrefs.SetInt("uv_item_43", uv_item_43);
		PlayerPrefs.SetInt("uv_item_44", uv_item_44);
		PlayerPrefs.SetInt("uv_item_45", uv_item_45);
		PlayerPrefs.SetInt("uv_item_46", uv_item_46);
		PlayerPrefs.SetInt("uv_item_47", uv_item_47);
		PlayerPrefs.SetInt("uv_item_48", uv_item_48);
		PlayerPrefs.SetInt("uv_item_49", uv_item_49);
		PlayerPrefs.SetInt("uv_item_50", uv_item_50);
		PlayerPrefs.SetInt("uv_item_51", uv_item_51);
		PlayerPrefs.SetInt("uv_item_52", uv_item_52);
		PlayerPrefs.SetInt("uv_item_53", uv_item_53);
		PlayerPrefs.SetInt("uv_item_54", uv_item_54);
		PlayerPrefs.SetInt("uv_item_55", uv_item_55);
		PlayerPrefs.SetInt("uv_item_56", uv_item_56);
		PlayerPrefs.SetInt("uv_item_57", uv_item_57);
		PlayerPrefs.SetInt("uv_item_58", uv_item_58);
		PlayerPrefs.SetInt("uv_item_59", uv_item_59);
		PlayerPrefs.SetInt("uv_item_60", uv_item_60);
		PlayerPrefs.SetInt("uv_item_61", uv_item_61);
		PlayerPrefs.SetInt("uv_item_62", uv_item_62);
		PlayerPrefs.SetInt("uv_item_63", uv_item_63);
		PlayerPrefs.SetInt("uv_item_64", uv_item_64);
		PlayerPrefs.SetInt("uv_item_65", uv_item_65);
		PlayerPrefs.SetInt("uv_item_66", uv_item_66);
		PlayerPrefs.SetInt("uv_item_67", uv_item_67);
		PlayerPrefs.SetInt("uv_item_68", uv_item_68);
		PlayerPrefs.SetInt("uv_item_69", uv_item_69);
		PlayerPrefs.SetInt("uv_item_70", uv_item_70);
		PlayerPrefs.SetInt("uv_item_71", uv_item_71);
		PlayerPrefs.SetInt("uv_item_72", uv_item_72);
		PlayerPrefs.SetInt("uv_item_73", uv_item_73);
		PlayerPrefs.SetInt("uv_item_74", uv_item_74);
		PlayerPrefs.SetInt("uv_item_75", uv_item_75);
		PlayerPrefs.SetInt("uv_item_76", uv_item_76);
		PlayerPrefs.SetInt("uv_item_77", uv_item_77);
		PlayerPrefs.SetInt("uv_item_78", uv_item_78);
		PlayerPrefs.SetInt("uv_item_79", uv_item_79);
		PlayerPrefs.SetInt("uv_item_80", uv_item_80);
		PlayerPrefs.SetInt("uv_item_81", uv_item_81);
		PlayerPrefs.SetInt("uv_item_82", uv_item_82);
		PlayerPrefs.SetInt("uv_item_83", uv_item_83);
		PlayerPrefs.SetInt("uv_item_84", uv_item_84);
		PlayerPrefs.SetInt("uv_item_85", uv_item_85);
		PlayerPrefs.SetInt("uv_item_86", uv_item_86);
		PlayerPrefs.SetInt("uv_item_87", uv_item_87);
		PlayerPrefs.SetInt("uv_item_88", uv_item_88);
		PlayerPrefs.SetInt("uv_item_89", uv_item_89);
		PlayerPrefs.SetInt("uv_item_90", uv_item_90);
		PlayerPrefs.SetInt("uv_item_91", uv_item_91);
		PlayerPrefs.SetInt("uv_item_92", uv_item_92);
		PlayerPrefs.SetInt("uv_item_93", uv_item_93);
		PlayerPrefs.SetInt("uv_item_94", uv_item_94);
		PlayerPrefs.SetInt("uv_item_95", uv_item_95);
		PlayerPrefs.SetInt("uv_item_96", uv_item_96);
		PlayerPrefs.SetInt("uv_item_97", uv_item_97);
		PlayerPrefs.SetInt("uv_item_98", uv_item_98);
		PlayerPrefs.SetInt("uv_item_99", uv_item_99);
		PlayerPrefs.SetInt("uv_item_100", uv_item_100);
		PlayerPrefs.SetInt("uv_slot_1", uv_slot_1);
		PlayerPrefs.SetInt("uv_slot_2", uv_slot_2);
		PlayerPrefs.SetInt("uv_slot_3", uv_slot_3);
		PlayerPrefs.SetInt("uv_slot_4", uv_slot_4);
		PlayerPrefs.SetInt("uv_slot_5", uv_slot_5);
		PlayerPrefs.SetInt("uv_slot_6", uv_slot_6);
		PlayerPrefs.SetInt("uv_slot_7", uv_slot_7);
		PlayerPrefs.SetInt("uv_slot_8", uv_slot_8);
		PlayerPrefs.SetInt("uv_slot_9", uv_slot_9);
		PlayerPrefs.SetInt("uv_slot_10", uv_slot_10);
		PlayerPrefs.SetInt("uv_slot_11", uv_slot_11);
		PlayerPrefs.SetInt("uv_slot_12", uv_slot_12);
		PlayerPrefs.SetInt("uv_ammo_1", uv_ammo_1);
		PlayerPrefs.SetInt("uv_ammo_2", uv_ammo_2);
		PlayerPrefs.SetInt("uv_ammo_3", uv_ammo_3);
		PlayerPrefs.SetInt("uv_ac_1", uv_ac_1);
		PlayerPrefs.SetInt("uv_ac_2", uv_ac_2);
		PlayerPrefs.SetInt("uv_ac_3", uv_ac_3);
		PlayerPrefs.SetInt("uv_ac_4", uv_ac_4);
		PlayerPrefs.SetInt("uv_ac_5", uv_ac_5);
		PlayerPrefs.SetInt("uv_ac_6", uv_ac_6);
		PlayerPrefs.SetInt("uv_ac_7", uv_ac_7);
		PlayerPrefs.SetInt("uv_ac_8", uv_ac_8);
		PlayerPrefs.SetInt("uv_ac_9", uv_ac_9);
		PlayerPrefs.SetInt("uv_ac_10", uv_ac_10);
		PlayerPrefs.SetInt("uv_ac_11", uv_ac_11);
		PlayerPrefs.SetInt("uv_ac_12", uv_ac_12);
		PlayerPrefs.SetInt("uv_ac_13", uv_ac_13);
		PlayerPrefs.SetInt("uv_ac_14", uv_ac_14);
		PlayerPrefs.SetInt("uv_ac_15", uv_ac_15);
		PlayerPrefs.SetInt("uv_ac_16", uv_ac_16);
		PlayerPrefs.SetInt("uv_ac_17", uv_ac_17);
		PlayerPrefs.SetInt("uv_ac_18", uv_ac_18);
		PlayerPrefs.SetInt("uv_ac_19", uv_ac_19);
		PlayerPrefs.SetInt("uv_ac_20", uv_ac_20);
		PlayerPrefs.SetInt("uv_hidden_1", uv_hidden_1);
		PlayerPrefs.SetInt("uv_hidden_2", uv_hidden_2);
		PlayerPrefs.SetInt("uv_hidden_3", uv_hidden_3);
		PlayerPrefs.SetInt("uv_hidden_4", uv_hidden_4);
		PlayerPrefs.SetInt("uv_hidden_5", uv_hidden_5);
		PlayerPrefs.SetInt("uv_hidden_6", uv_hidden_6);
		PlayerPrefs.SetInt("uv_hidden_7", uv_hidden_7);
		PlayerPrefs.SetInt("uv_hidden_8", uv_hidden_8);
		PlayerPrefs.SetInt("uv_hidden_9", uv_hidden_9);
		PlayerPrefs.SetInt("uv_hidden_10", uv_hidden_10);
		PlayerPrefs.SetInt("uv_hidden_11", uv_hidden_11);
		PlayerPrefs.SetInt("uv_hidden_12", uv_hidden_12);
		PlayerPrefs.SetInt("uv_hidden_13", uv_hidden_13);
		PlayerPrefs.SetInt("uv_hidden_14", uv_hidden_14);
		PlayerPrefs.SetInt("uv_hidden_15", uv_hidden_15);
		PlayerPrefs.SetInt("uv_hidden_16", uv_hidden_16);
		PlayerPrefs.SetInt("uv_hidden_17", uv_hidden_17);
		PlayerPrefs.SetInt("uv_hidden_18", uv_hidden_18);
		PlayerPrefs.SetInt("uv_hidden_19", uv_hidden_19);
		PlayerPrefs.SetInt("uv_hidden_20", uv_hidden_20);
		PlayerPrefs.SetInt("uv_hidden_21", uv_hidden_21);
		PlayerPrefs.SetInt("uv_hidden_22", uv_hidden_22);
		PlayerPrefs.SetInt("uv_hidden_23", uv_hidden_23);
		PlayerPrefs.SetInt("uv_hidden_24", uv_hidden_24);
		PlayerPrefs.SetInt("uv_tuto_1", uv_tuto_1);
		PlayerPrefs.SetInt("uv_tuto_2", uv_tuto_2);
		PlayerPrefs.SetInt("uv_tuto_3", uv_tuto_3);
		PlayerPrefs.SetInt("uv_tuto_4", uv_tuto_4);
		PlayerPrefs.SetInt("uv_tuto_5", uv_tuto_5);
		PlayerPrefs.SetInt("uv_tuto_6", uv_tuto_6);
		PlayerPrefs.SetInt("uv_tuto_7", uv_tuto_7);
		PlayerPrefs.SetInt("uv_tuto_8", uv_tuto_8);
		PlayerPrefs.SetInt("uv_tuto_9", uv_tuto_9);
		PlayerPrefs.SetInt("uv_tuto_10", uv_tuto_10);
		PlayerPrefs.SetInt("uv_tuto_11", uv_tuto_11);
		PlayerPrefs.SetInt("uv_tuto_12", uv_tuto_12);
		PlayerPrefs.SetInt("uv_tuto_13", uv_tuto_13);
		PlayerPrefs.SetInt("uv_tuto_14", uv_tuto_14);
		PlayerPrefs.SetInt("uv_tuto_15", uv_tuto_15);
		PlayerPrefs.SetInt("uv_tuto_16", uv_tuto_16);
		PlayerPrefs.SetInt("uv_tuto_17", uv_tuto_17);
		PlayerPrefs.SetInt("uv_tuto_18", uv_tuto_18);
		PlayerPrefs.SetInt("uv_tuto_19", uv_tuto_19);
		PlayerPrefs.SetInt("uv_tuto_20", uv_tuto_20);
		// Float statistics are written after all integer keys; chapterGo zeroes them only after
		// calling this method, so the stored values are those from before the chapter started.
		PlayerPrefs.SetFloat("uv_timer", uv_timer);
		PlayerPrefs.SetFloat("uv_accuracyShots", uv_accuracyShots);
		PlayerPrefs.SetFloat("uv_accuracyHits", uv_accuracyHits);
		PlayerPrefs.SetFloat("uv_hidden", uv_hidden);
		PlayerPrefs.SetFloat("uv_chapTimer_1", uv_chapTimer_1);
		PlayerPrefs.SetFloat("uv_chapTimer_2", uv_chapTimer_2);
		PlayerPrefs.SetFloat("uv_chapTimer_3", uv_chapTimer_3);
		PlayerPrefs.SetFloat("uv_chapTimer_4", uv_chapTimer_4);
		PlayerPrefs.SetFloat("uv_chapTimer_5", uv_chapTimer_5);
		PlayerPrefs.SetFloat("uv_chapTimer_6", uv_chapTimer_6);
		PlayerPrefs.SetFloat("uv_chapTimer_7", uv_chapTimer_7);
		PlayerPrefs.SetFloat("uv_chapAccuracy_1", uv_chapAccuracy_1);
		PlayerPrefs.SetFloat("uv_chapAccuracy_2", uv_chapAccuracy_2);
		PlayerPrefs.SetFloat("uv_chapAccuracy_3", uv_chapAccuracy_3);
		PlayerPrefs.SetFloat("uv_chapAccuracy_4", uv_chapAccuracy_4);
		PlayerPrefs.SetFloat("uv_chapAccuracy_5", uv_chapAccuracy_5);
		PlayerPrefs.SetFloat("uv_chapAccuracy_6", uv_chapAccuracy_6);
		PlayerPrefs.SetFloat("uv_chapAccuracy_7", uv_chapAccuracy_7);
		PlayerPrefs.SetFloat("uv_chapRank_1", uv_chapRank_1);
		PlayerPrefs.SetFloat("uv_chapRank_2", uv_chapRank_2);
		PlayerPrefs.SetFloat("uv_chapRank_3", uv_chapRank_3);
		PlayerPrefs.SetFloat("uv_chapRank_4", uv_chapRank_4);
		PlayerPrefs.SetFloat("uv_chapRank_5", uv_chapRank_5);
		PlayerPrefs.SetFloat("uv_chapRank_6", uv_chapRank_6);
		PlayerPrefs.SetFloat("uv_chapRank_7", uv_chapRank_7);
		PlayerPrefs.SetFloat("uv_hideoutRank_1", uv_hideoutRank_1);
		PlayerPrefs.SetFloat("uv_hideoutRank_2", uv_hideoutRank_2);
		PlayerPrefs.SetFloat("uv_hideoutRank_3", uv_hideoutRank_3);
	}

	/// <summary>
	/// Removes every PlayerPrefs key, including the uv_story marker and the uv_gdpr value written
	/// in Start, so a later loadGo finds no save and changes nothing.
	/// </summary>
	private void clearGame() {
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Has an empty body, so calls to it return at once with no effect.
	/// </summary>
	public void ShowInterstitial() {
	}

	/// <summary>
	/// Adds a platform tag to the front of eventDesc from the mobile and android flags. The three
	/// conditions cannot all hold at once, so at most one tag is added. For example, with mobile 2
	/// and android 2, "Chapter Starts (3)" becomes "[Android] Chapter Starts (3)". For any other
	/// combination of flags the text stays as passed in. The changed string lives only in the
	/// parameter inside this method.
	/// </summary>
	public void statsGo(string eventDesc) {
		if (mobile == 1) {
			eventDesc = "[WebGl] " + eventDesc;
		}
		if (mobile == 2 && android == 2) {
			eventDesc = "[Android] " + eventDesc;
		}
		if (mobile == 2 && android == 1) {
			eventDesc = "[iOS] " + eventDesc;
		}
	}

	/// <summary>
	/// Starts chapter nb. The order matters: progress is saved, user state is reset, per-run values
	/// are zeroed, the chapter branch sets level and inventory, and only then does chapterSwitch
	/// run, because it copies lvl into lvlChapter. An nb outside 1 to 8 and 99 matches no branch,
	/// so lvl and uv_story keep their values from before the call.
	/// </summary>
	public void chapterGo(int nb) {
		statsGo("Chapter Starts (" + nb + ")");
		// saveGo runs before resetUserVars(true), so what gets stored is the state from before the
		// reset.
		saveGo();
		resetUserVars(true);
		// These checks run after the reset. A weapon flag still equal to 2 marks its item (7, 70
		// or 71) as 2 again.
		if (uv_weapon_1 == 2) {
			uv_item_7 = 2;
		}
		if (uv_weapon_2 == 2) {
			uv_item_70 = 2;
		}
		if (uv_weapon_3 == 2) {
			uv_item_71 = 2;
		}
		// Per-run gameplay state is reset: music off, energy full at 100, reloading set to 1 and
		// the alert cooldown cleared.
		music = 0;
		energy = 100f;
		clearMovingFound();
		clearDropOn();
		reloading = 1;
		alertCooling = 0f;
		// Chapter statistics start from zero; the nb 99 branch below overrides these with preset
		// numbers.
		uv_timer = 0f;
		uv_accuracyShots = 0f;
		uv_accuracyHits = 0f;
		uv_hidden = 0f;
		// All twelve slots are cleared first, so any slot a branch does not assign stays 0. For
		// example, nb 3 fills slots 1 to 3 with 2, 3 and 6 and leaves slots 4 to 12 at 0.
		uv_slot_1 = 0;
		uv_slot_2 = 0;
		uv_slot_3 = 0;
		uv_slot_4 = 0;
		uv_slot_5 = 0;
		uv_slot_6 = 0;
		uv_slot_7 = 0;
		uv_slot_8 = 0;
		uv_slot_9 = 0;
		uv_slot_10 = 0;
		uv_slot_11 = 0;
		uv_slot_12 = 0;
		// switchLvl(0) runs before the branch picks lvl, so it works from the level state left
		// before this call.
		switchLvl(0);
		// Chapter 1 starts at level 1 and marks tutorial flags 1 to 4 and 6 as done, leaving flag
		// 5 unchanged.
		if (nb == 1) {
			lvl = 1;
			uv_story = 1;
			uv_storyStade = 1;
			uv_tuto_1 = 1;
			uv_tuto_2 = 1;
			uv_tuto_3 = 1;
			uv_tuto_4 = 1;
			uv_tuto_6 = 1;
		}
		// Chapter 2 starts at level 4 with one slot filled, two items set to 1 and tutorial flag 6
		// marked.
		if (nb == 2) {
			lvl = 4;
			uv_story = 2;
			uv_storyStade = 1;
			uv_slot_1 = 2;
			uv_item_5 = 1;
			uv_item_6 = 1;
			uv_tuto_6 = 1;
		}
		// Chapters 3 onward do not set uv_storyStade here; chapterSwitch sets it to 1 for every
		// chapter, so the result is the same.
		if (nb == 3) {
			lvl = 9;
			uv_story = 3;
			uv_slot_1 = 2;
			uv_slot_2 = 3;
			uv_slot_3 = 6;
		}
		// Chapter 4 also sets two scene flags, rebootCompPositions and allenLeaveOffice, which no
		// other branch touches.
		if (nb == 4) {
			lvl = 16;
			uv_story = 4;
			uv_slot_1 = 2;
			uv_slot_2 = 3;
			uv_slot_3 = 6;
			rebootCompPositions = 2;
			allenLeaveOffice = 1;
		}
		// Chapter 5 places item 31 in slot 3, sets items 31 and 34, and resets keyChestLine.
		if (nb == 5) {
			lvl = 23;
			uv_story = 5;
			uv_slot_1 = 2;
			uv_slot_2 = 6;
			uv_slot_3 = 31;
			uv_item_31 = 2;
			uv_item_34 = 3;
			keyChestLine = string.Empty;
		}
		// Chapters 6 and 7 assign the same six slot values and differ only in level and story
		// number.
		if (nb == 6) {
			lvl = 29;
			uv_story = 6;
			uv_storyStade = 1;
			uv_slot_1 = 2;
			uv_slot_2 = 3;
			uv_slot_3 = 6;
			uv_slot_4 = 31;
			uv_slot_5 = 47;
			uv_slot_6 = 46;
		}
		if (nb == 7) {
			lvl = 37;
			uv_story = 7;
			uv_slot_1 = 2;
			uv_slot_2 = 3;
			uv_slot_3 = 6;
			uv_slot_4 = 31;
			uv_slot_5 = 47;
			uv_slot_6 = 46;
		}
		// Chapter 8 fills five slots, with 46 in slot 5 where chapters 6 and 7 use 47, and sets
		// items 88 and 89 to 2.
		if (nb == 8) {
			lvl = 47;
			uv_story = 8;
			uv_slot_1 = 2;
			uv_slot_2 = 3;
			uv_slot_3 = 6;
			uv_slot_4 = 31;
			uv_slot_5 = 46;
			uv_item_88 = 2;
			uv_item_89 = 2;
		}
		// Case 99 starts at level 44 under story 7 and presets the statistics to 75, 100 and 70
		// after they were zeroed above.
		if (nb == 99) {
			lvl = 44;
			uv_story = 7;
			uv_item_81 = 2;
			uv_item_82 = 3;
			uv_slot_1 = 2;
			uv_slot_2 = 80;
			uv_timer = 75f;
			uv_accuracyShots = 100f;
			uv_accuracyHits = 70f;
		}
		// Receives uv_story rather than nb, so case 99 switches to chapter 7 while lvl stays 44,
		// and lvlChapter becomes 44.
		chapterSwitch(uv_story);
		resetEnemies();
	}

	/// <summary>
	/// Sets the story number, resets the story stage to 1, switches to hub 16, and records the
	/// current lvl as lvlChapter. lvl must already hold the chapter's starting level when this is
	/// called.
	/// </summary>
	public void chapterSwitch(int nb) {
		uv_story = nb;
		uv_storyStade = 1;
		switchHub(16);
		lvlChapter = lvl;
	}

	/// <summary>
	/// Caps the frame rate at 60 and stores this component in _instance. Awake runs before any
	/// Start, so other objects can reach it from their own Start methods.
	/// </summary>
	private void Awake() {
		Application.targetFrameRate = 60;
		_instance = this;
	}

	/// <summary>
	/// Sets up the scene on its first frame. It hides every hub and level, shows the level given by
	/// lvl, writes the consent value, sets the splash state, shows the starting animation parts and
	/// runs the reset helpers.
	/// </summary>
	private void Start() {
		// ii is a class field reused as a loop counter. The loops count from 1 and index with ii -
		// 1, so each covers the whole array.
		ii = 1;
		while (ii <= hubs.Length) {
			if (hubs[ii - 1].activeSelf) {
				hubs[ii - 1].SetActive(false);
			}
			ii++;
		}
		ii = 1;
		while (ii <= lvls.Length) {
			if (lvls[ii - 1].activeSelf) {
				lvls[ii - 1].SetActive(false);
			}
			ii++;
		}
		// Clearing cheatStart means a later loadGo call passes its first check.
		cheatStart = 0;
		// lvl is a 1-based level number with 0 meaning none: lvl 4 enables lvls[3]. Any other
		// value must not exceed lvls.Length.
		if (lvl != 0) {
			lvls[lvl - 1].SetActive(true);
		}
		// The consent value is written straight to PlayerPrefs here, apart from saveGo, and a
		// later clearGame deletes it.
		uv_gdpr = 2;
		PlayerPrefs.SetInt("uv_gdpr", uv_gdpr);
		// These fixed indices into interrBoxx and boxx must exist in those arrays, or the call
		// throws.
		interrBoxx[67].SetActive(false);
		// splashStade is set to 99 with its timer at zero, the splash state this scene starts in.
		splashStade = 99f;
		splashTimer = 0f;
		boxx[78].SetActive(true);
		interrBoxx[60].SetActive(false);
		checkCustomState();
		gafGo(3, "part_1", true, false, true);
		// The part number is weaponOnPov() * 10 - 9, so each weapon owns a block of ten parts:
		// weapon 1 gives "part_1" and weapon 2 gives "part_11".
		gafGo(4, "part_" + (weaponOnPov() * 10 - 10 + 1), true, true, true);
		gafGo(88, "part_1", true, false, true);
		// The clear and reset helpers run after the animations start. resetUserVars gets false
		// here, while chapterGo passes true. responsivnessCheck runs last, after all state is
		// reset.
		clearMoving();
		clearMovingFound();
		clearDropOn();
		resetUserVars(false);
		resetEnemies();
		responsivnessCheck();
	}
}
