/*
 * Holds the game's central MonoBehaviour state: inspector-assigned audio clips and object arrays,
 * timer and counter fields used during play, and a large block of uv_ progress fields.
 * resetUserVars gives those uv_ fields their start values, either every one of them or only the
 * item, slot and ammo group. It does nothing while cheatStart is nonzero. It reads the ammo
 * defaults from weaponAmmo by position, so weaponAmmo needs at least three entries before any
 * reset runs. achivGooglePlayGo turns an achievement number into a trace message.
 */
using GAF.Core;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using Newtonsoft.Json;

public partial class progAll : MonoBehaviour
{

    /// <summary>
    /// Static field, so a single reference is shared by all code that reads progAll._instance
    /// rather than each object holding its own.
    /// </summary>
    public static progAll _instance;

    /// <summary>
    /// Music clips and sound-effect clips are kept in separate inspector-filled arrays, so each
    /// array is indexed on its own numbering.
    /// </summary>
    public AudioClip[] muz;
    public AudioClip[] sfx;

    public GameObject[] lvls;
    public GameObject[] hubs;
    public GameObject[] items;
    public GameObject[] interrBoxx;
    public GameObject[] mobileBoxx;
    public GameObject[] tutoBoxx;
    public GameObject[] boxx;
    public GameObject[] transitions;
    public GameObject[] dialPositions;
    public GameObject[] cutscenes;
    public GameObject[] cutscenesGaf;
    public GameObject[] bloodBurst;
    public GameObject[] bloodVapor;
    public GameObject[] sparks;
    int sparksNb=0;

    /// <summary>
    /// Entry 0 is blank, so the named weapons run from index 1 ("silenced") to index 13 ("pistol").
    /// A weapon number can then index this array directly without subtracting one.
    /// </summary>
    public string[] gunNameArray = {"", "silenced", "suppressed", "charged", "semiauto", "machinegun", "chaingun", "revolver", "gl", "rpg", "flashbang", "takenade", "frags", "pistol"};
    /// <summary>
    /// Uses the same layout as gunNameArray: entry 0 is blank and the names run from index 1
    /// ("cadet") to index 3 ("sniper").
    /// </summary>
    public string[] difNameArray = { "", "cadet", "killer", "sniper" };

    public GameObject[] anims;
    public GameObject packageBoxx;

    public int bloodNb;
    public GameObject bloodFace;
    float deadCooling=0;
    public float energyCooling;
    public float alertCooling;
    public int menace=0;

    public int music=0;
    int musicPlaying=0;

    public GameObject cursor;
    public GameObject cntBoxx;

    public GameObject hub7_txx_1;
    public GameObject hub7_txx_2;

    public GameObject muzBox;
    public GameObject sfxBox;
    AudioSource sfxLoop_34;
    AudioSource sfxLoop_44;
    AudioSource sfxLoop_47;
    AudioSource sfxLoop_63;
    AudioSource sfxLoop_74;
    AudioSource sfxLoop_101;
    AudioSource sfxLoop_104;
    AudioSource sfxLoop_114;
    AudioSource sfxLoop_127;
    AudioSource sfxLoop_132;
    AudioSource sfxLoop_134;
    AudioSource sfxLoop_137;
    public GameObject dialBoxx;
    public GameObject dialBoxxTxx;
    public float dialTimer;
    public float dialOn;

    public GameObject infoTxxBoxx;
    public GameObject chapterTxxBoxx_1;
    public GameObject chapterTxxBoxx_2;
    public float infoTimer;

    public int obOn;

    public int cutscene;
    int cutscenePrev;
    int dialPosi;
    int dialClose;
    public bool povOn;
    public bool povOnPerso;
    public GameObject povPerso;

    public GameObject mireeBoxx;

    float cooling;
    float cntAdjustX;
    float cntAdjustY;

    public float shake;

    public float refreshAllItemTimer;

    public int keyChest;
    public float keyChestTimer;
    public float patrolRockTimer;
    public float craneY;
    public float craneRot;
    public int craneOn;
    public int craneOnAct;
    public float craneOnTimer;
    public float windCraneX;
    public float windCraneY;
    public int alarmSoundShots;

    public int helicopterStade;
    public float helicopterTimer;
    public float helicopterSpeed;

    public int lugShots;
    public float resultSt_timer;
    public float resultSt_accuracy;
    public float resultSt_hidden;
    public float resultSt_timerB;
    public float resultSt_accuracyB;
    public float resultSt_hiddenB;
    public float resultSt_hiddenMax;
    public int movingMcNb;

    public int lvlChapter;
    public int weaponUnlocked;
    public int ammo;
    public int reloading;
    public float reloadingTimer;
    public float hiddenItemTimer;
    public int achivOn;
    public float achivOnTimer;
    public int resultRank;

    public float breathX;
    public float breathY;
    public float breathSpeedX;
    public float breathSpeedY;
    public float breathStadeX;
    public float breathStadeY;

    public int shootingRangeSpawned;
    public int shootingRangeHited;

    public GameObject traceTxBoxx;

    float resDefaultW;
    float resDefaultH;
    float resW;
    float resH;
    public float resAdjustX;
    public float resAdjustY;
    public float resScale;
    public float resScaleCam;

    int cheatStart;
    public int enemiesResetNb;

    float splashStade;
    float splashTimer;

    public Vector3 pos;
    public Vector3 pos1;
    public Vector3 pos2;

    /// <summary>
    /// The uv_ fields below are the progress values that resetUserVars rewrites. A full reset
    /// writes every uv_ field declared here. An items-only reset writes only the uv_item_, uv_slot_
    /// and uv_ammo_ fields.
    /// </summary>
    public int uv_gdpr;
    public int uv_story;
    public int uv_storyStade;
    public int uv_lvl;
    public int uv_weapon;
    public int uv_weapon_1;
    public int uv_weapon_2;
    public int uv_weapon_3;
    public int uv_chapterUnlock_1;
    public int uv_chapterUnlock_2;
    public int uv_chapterUnlock_3;
    public int uv_chapterUnlock_4;
    public int uv_chapterUnlock_5;
    public int uv_chapterUnlock_6;
    public int uv_chapterUnlock_7;
    public int uv_hideout;
    public int uv_hideoutRank;
    public int uv_newHideout;

    /// <summary>
    /// There are one hundred item fields in all, uv_item_1 to uv_item_100. uv_item_56 is declared
    /// before uv_item_55, which has no effect on how any of them is used.
    /// </summary>
    public int uv_item_1;
    public int uv_item_2;
    public int uv_item_3;
    public int uv_item_4;
    public int uv_item_5;
    public int uv_item_6;
    public int uv_item_7;
    public int uv_item_8;
    public int uv_item_9;
    public int uv_item_10;
    public int uv_item_11;
    public int uv_item_12;
    public int uv_item_13;
    public int uv_item_14;
    public int uv_item_15;
    public int uv_item_16;
    public int uv_item_17;
    public int uv_item_18;
    public int uv_item_19;
    public int uv_item_20;
    public int uv_item_21;
    public int uv_item_22;
    public int uv_item_23;
    public int uv_item_24;
    public int uv_item_25;
    public int uv_item_26;
    public int uv_item_27;
    public int uv_item_28;
    public int uv_item_29;
    public int uv_item_30;
    public int uv_item_31;
    public int uv_item_32;
    public int uv_item_33;
    public int uv_item_34;
    public int uv_item_35;
    public int uv_item_36;
    public int uv_item_37;
    public int uv_item_38;
    public int uv_item_39;
    public int uv_item_40;
    public int uv_item_41;
    public int uv_item_42;
    public int uv_item_43;
    public int uv_item_44;
    public int uv_item_45;
    public int uv_item_46;
    public int uv_item_47;
    public int uv_item_48;
    public int uv_item_49;
    public int uv_item_50;
    public int uv_item_51;
    public int uv_item_52;
    public int uv_item_53;
    public int uv_item_54;
    public int uv_item_56;
    public int uv_item_55;
    public int uv_item_57;
    public int uv_item_58;
    public int uv_item_59;
    public int uv_item_60;
    public int uv_item_61;
    public int uv_item_62;
    public int uv_item_63;
    public int uv_item_64;
    public int uv_item_65;
    public int uv_item_66;
    public int uv_item_67;
    public int uv_item_68;
    public int uv_item_69;
    public int uv_item_70;
    public int uv_item_71;
    public int uv_item_72;
    public int uv_item_73;
    public int uv_item_74;
    public int uv_item_75;
    public int uv_item_76;
    public int uv_item_77;
    public int uv_item_78;
    public int uv_item_79;
    public int uv_item_80;
    public int uv_item_81;
    public int uv_item_82;
    public int uv_item_83;
    public int uv_item_84;
    public int uv_item_85;
    public int uv_item_86;
    public int uv_item_87;
    public int uv_item_88;
    public int uv_item_89;
    public int uv_item_90;
    public int uv_item_91;
    public int uv_item_92;
    public int uv_item_93;
    public int uv_item_94;
    public int uv_item_95;
    public int uv_item_96;
    public int uv_item_97;
    public int uv_item_98;
    public int uv_item_99;
    public int uv_item_100;

    /// <summary>
    /// Twelve slot fields. resetUserVars clears them to 0, not 1 as it does the item fields.
    /// </summary>
    public int uv_slot_1;
    public int uv_slot_2;
    public int uv_slot_3;
    public int uv_slot_4;
    public int uv_slot_5;
    public int uv_slot_6;
    public int uv_slot_7;
    public int uv_slot_8;
    public int uv_slot_9;
    public int uv_slot_10;
    public int uv_slot_11;
    public int uv_slot_12;

    /// <summary>
    /// Three ammo fields, reset from weaponAmmo entries 0, 1 and 2 in that order.
    /// </summary>
    public int uv_ammo_1;
    public int uv_ammo_2;
    public int uv_ammo_3;

    /// <summary>
    /// Twenty uv_ac_ fields, each reset to 1 on a full reset only.
    /// </summary>
    public int uv_ac_1;
    public int uv_ac_2;
    public int uv_ac_3;
    public int uv_ac_4;
    public int uv_ac_5;
    public int uv_ac_6;
    public int uv_ac_7;
    public int uv_ac_8;
    public int uv_ac_9;
    public int uv_ac_10;
    public int uv_ac_11;
    public int uv_ac_12;
    public int uv_ac_13;
    public int uv_ac_14;
    public int uv_ac_15;
    public int uv_ac_16;
    public int uv_ac_17;
    public int uv_ac_18;
    public int uv_ac_19;
    public int uv_ac_20;

    /// <summary>
    /// Twenty-four uv_hidden_ fields, each reset to 1 on a full reset only.
    /// </summary>
    public int uv_hidden_1;
    public int uv_hidden_2;
    public int uv_hidden_3;
    public int uv_hidden_4;
    public int uv_hidden_5;
    public int uv_hidden_6;
    public int uv_hidden_7;
    public int uv_hidden_8;
    public int uv_hidden_9;
    public int uv_hidden_10;
    public int uv_hidden_11;
    public int uv_hidden_12;
    public int uv_hidden_13;
    public int uv_hidden_14;
    public int uv_hidden_15;
    public int uv_hidden_16;
    public int uv_hidden_17;
    public int uv_hidden_18;
    public int uv_hidden_19;
    public int uv_hidden_20;
    public int uv_hidden_21;
    public int uv_hidden_22;
    public int uv_hidden_23;
    public int uv_hidden_24;

    /// <summary>
    /// Twenty uv_tuto_ fields, each reset to 1 on a full reset only.
    /// </summary>
    public int uv_tuto_1;
    public int uv_tuto_2;
    public int uv_tuto_3;
    public int uv_tuto_4;
    public int uv_tuto_5;
    public int uv_tuto_6;
    public int uv_tuto_7;
    public int uv_tuto_8;
    public int uv_tuto_9;
    public int uv_tuto_10;
    public int uv_tuto_11;
    public int uv_tuto_12;
    public int uv_tuto_13;
    public int uv_tuto_14;
    public int uv_tuto_15;
    public int uv_tuto_16;
    public int uv_tuto_17;
    public int uv_tuto_18;
    public int uv_tuto_19;
    public int uv_tuto_20;

    /// <summary>
    /// Float statistics, including seven per-chapter timer, accuracy and rank fields and three
    /// uv_hideoutRank_ fields. A full reset sets all of them to 0, and an items-only reset leaves
    /// them as they are.
    /// </summary>
    public float uv_timer;
    public float uv_accuracyShots;
    public float uv_accuracyHits;
    public float uv_hidden;
    public float uv_chapTimer_1;
    public float uv_chapTimer_2;
    public float uv_chapTimer_3;
    public float uv_chapTimer_4;
    public float uv_chapTimer_5;
    public float uv_chapTimer_6;
    public float uv_chapTimer_7;
    public float uv_chapAccuracy_1;
    public float uv_chapAccuracy_2;
    public float uv_chapAccuracy_3;
    public float uv_chapAccuracy_4;
    public float uv_chapAccuracy_5;
    public float uv_chapAccuracy_6;
    public float uv_chapAccuracy_7;
    public float uv_chapRank_1;
    public float uv_chapRank_2;
    public float uv_chapRank_3;
    public float uv_chapRank_4;
    public float uv_chapRank_5;
    public float uv_chapRank_6;
    public float uv_chapRank_7;
    public float uv_hideoutRank_1;
    public float uv_hideoutRank_2;
    public float uv_hideoutRank_3;


    /// <summary>
    /// Adds the number to a fixed prefix and passes it to traceTx at level 2. For example, achivNb
    /// 5 gives "GP Achiv Unlocked : 5". No uv_ field changes here.
    /// </summary>
    void achivGooglePlayGo(int achivNb)
    {
        traceTx("GP Achiv Unlocked : "+ achivNb, 2);
    }

    /// <summary>
    /// With onlyItems false (the default), every uv_ field gets its start value. With onlyItems
    /// true, only the item flags, the twelve slots and the three ammo counts change. The story,
    /// chapter unlock, hideout, uv_ac_, uv_hidden_, uv_tuto_ and statistics fields then keep their
    /// current values. The new values exist only in these fields; no saving happens in this method.
    /// </summary>
    void resetUserVars(bool onlyItems = false)
    {
        // A nonzero cheatStart makes the call return without touching any field, including
        // resetChapterStats. As a private int, cheatStart starts at 0, so the reset runs unless
        // something has set it.
        if (cheatStart == 0)
        {
            Debug.Log("[X] RESET USERVARS");
            // Set to 2 on both reset kinds, because this assignment comes before the onlyItems
            // check.
            resetChapterStats = 2;

            if (!onlyItems)
            {
                // These progress fields start at 1, not 0. After a full reset uv_gdpr, uv_story,
                // uv_storyStade, uv_lvl, uv_weapon and uv_weapon_1 to uv_weapon_3 all read 1.
                uv_gdpr = 1;
                uv_story = 1;
                uv_storyStade = 1;
                uv_lvl = 1;
                uv_weapon = 1;
                uv_weapon_1 = 1;
                uv_weapon_2 = 1;
                uv_weapon_3 = 1;
                // uv_chapterUnlock_1 is the only chapter unlock field set to 2. uv_chapterUnlock_2
                // to uv_chapterUnlock_7 get 1, so after a full reset the first chapter's value
                // alone differs from the rest.
                uv_chapterUnlock_1 = 2;
                uv_chapterUnlock_2 = 1;
                uv_chapterUnlock_3 = 1;
                uv_chapterUnlock_4 = 1;
                uv_chapterUnlock_5 = 1;
                uv_chapterUnlock_6 = 1;
                uv_chapterUnlock_7 = 1;
                uv_hideout = 1;
                // uv_hideoutRank is the one field in this block reset to 0 rather than 1.
                // uv_newHideout goes back to 1 alongside uv_hideout.
                uv_hideoutRank = 0;
                uv_newHideout = 1;
            }
            // The item flags are rewritten on both reset kinds. Each of uv_item_1 to uv_item_100
            // becomes 1, except uv_item_73.
            uv_item_1 = 1;
            uv_item_2 = 1;
            uv_item_3 = 1;
            uv_item_4 = 1;
            uv_item_5 = 1;
            uv_item_6 = 1;
            uv_item_7 = 1;
            uv_item_8 = 1;
            uv_item_9 = 1;
            uv_item_10 = 1;
            uv_item_11 = 1;
            uv_item_12 = 1;
            uv_item_13 = 1;
            uv_item_14 = 1;
            uv_item_15 = 1;
            uv_item_16 = 1;
            uv_item_17 = 1;
            uv_item_18 = 1;
            uv_item_19 = 1;
            uv_item_20 = 1;
            uv_item_21 = 1;
            uv_item_22 = 1;
            uv_item_23 = 1;
            uv_item_24 = 1;
            uv_item_25 = 1;
            uv_item_26 = 1;
            uv_item_27 = 1;
            uv_item_28 = 1;
            uv_item_29 = 1;
            uv_item_30 = 1;
            uv_item_31 = 1;
            uv_item_32 = 1;
            uv_item_33 = 1;
            uv_item_34 = 1;
            uv_item_35 = 1;
            uv_item_36 = 1;
            uv_item_37 = 1;
            uv_item_38 = 1;
            uv_item_39 = 1;
            uv_item_40 = 1;
            uv_item_41 = 1;
            uv_item_42 = 1;
            uv_item_43 = 1;
            uv_item_44 = 1;
            uv_item_45 = 1;
            uv_item_46 = 1;
            uv_item_47 = 1;
            uv_item_48 = 1;
            uv_item_49 = 1;
            uv_item_50 = 1;
            uv_item_51 = 1;
            uv_item_52 = 1;
            uv_item_53 = 1;
            uv_item_54 = 1;
            uv_item_56 = 1;
            uv_item_55 = 1;
            uv_item_57 = 1;
            uv_item_58 = 1;
            uv_item_59 = 1;
            uv_item_60 = 1;
            uv_item_61 = 1;
            uv_item_62 = 1;
            uv_item_63 = 1;
            uv_item_64 = 1;
            uv_item_65 = 1;
            uv_item_66 = 1;
            uv_item_67 = 1;
            uv_item_68 = 1;
            uv_item_69 = 1;
            uv_item_70 = 1;
            uv_item_71 = 1;
            uv_item_72 = 1;
            // uv_item_73 is the single item field reset to 0, so after any reset it reads
            // differently from the other ninety-nine.
            uv_item_73 = 0;
            uv_item_74 = 1;
            uv_item_75 = 1;
            uv_item_76 = 1;
            uv_item_77 = 1;
            uv_item_78 = 1;
            uv_item_79 = 1;
            uv_item_80 = 1;
            uv_item_81 = 1;
            uv_item_82 = 1;
            uv_item_83 = 1;
            uv_item_84 = 1;
            uv_item_85 = 1;
            uv_item_86 = 1;
            uv_item_87 = 1;
            uv_item_88 = 1;
            uv_item_89 = 1;
            uv_item_90 = 1;
            uv_item_91 = 1;
            uv_item_92 = 1;
            uv_item_93 = 1;
            uv_item_94 = 1;
            uv_item_95 = 1;
            uv_item_96 = 1;
            uv_item_97 = 1;
            uv_item_98 = 1;
            uv_item_99 = 1;
            uv_item_100 = 1;

            // Slots are cleared to 0 on both reset kinds, unlike the item flags, which return to
            // 1.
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

            // Ammo defaults come from weaponAmmo (progAll.Dialogues.cs) by position, so a reset gives
            // uv_ammo_1 = 10, uv_ammo_2 = 24 and uv_ammo_3 = 5. Ammo is refilled even on an
            // items-only reset.
            uv_ammo_1 = weaponAmmo[0];
            uv_ammo_2 = weaponAmmo[1];
            uv_ammo_3 = weaponAmmo[2];

            // Everything inside this block is kept on an items-only reset, so an onlyItems call
            // leaves these values as they are.
            if (!onlyItems)
            {
                // Every uv_ac_, uv_hidden_ and uv_tuto_ field returns to 1, the same start value
                // the item flags use.
                uv_ac_1 = 1;
                uv_ac_2 = 1;
                uv_ac_3 = 1;
                uv_ac_4 = 1;
                uv_ac_5 = 1;
                uv_ac_6 = 1;
                uv_ac_7 = 1;
                uv_ac_8 = 1;
                uv_ac_9 = 1;
                uv_ac_10 = 1;
                uv_ac_11 = 1;
                uv_ac_12 = 1;
                uv_ac_13 = 1;
                uv_ac_14 = 1;
                uv_ac_15 = 1;
                uv_ac_16 = 1;
                uv_ac_17 = 1;
                uv_ac_18 = 1;
                uv_ac_19 = 1;
                uv_ac_20 = 1;

                uv_hidden_1 = 1;
                uv_hidden_2 = 1;
                uv_hidden_3 = 1;
                uv_hidden_4 = 1;
                uv_hidden_5 = 1;
                uv_hidden_6 = 1;
                uv_hidden_7 = 1;
                uv_hidden_8 = 1;
                uv_hidden_9 = 1;
                uv_hidden_10 = 1;
                uv_hidden_11 = 1;
                uv_hidden_12 = 1;
                uv_hidden_13 = 1;
                uv_hidden_14 = 1;
                uv_hidden_15 = 1;
                uv_hidden_16 = 1;
                uv_hidden_17 = 1;
                uv_hidden_18 = 1;
                uv_hidden_19 = 1;
                uv_hidden_20 = 1;
                uv_hidden_21 = 1;
                uv_hidden_22 = 1;
                uv_hidden_23 = 1;
                uv_hidden_24 = 1;

                uv_tuto_1 = 1;
                uv_tuto_2 = 1;
                uv_tuto_3 = 1;
                uv_tuto_4 = 1;
                uv_tuto_5 = 1;
                uv_tuto_6 = 1;
                uv_tuto_7 = 1;
                uv_tuto_8 = 1;
                uv_tuto_9 = 1;
                uv_tuto_10 = 1;
                uv_tuto_11 = 1;
                uv_tuto_12 = 1;
                uv_tuto_13 = 1;
                uv_tuto_14 = 1;
                uv_tuto_15 = 1;
                uv_tuto_16 = 1;
                uv_tuto_17 = 1;
                uv_tuto_18 = 1;
                uv_tuto_19 = 1;
                uv_tuto_20 = 1;

                // The accumulated statistics restart from zero: uv_timer, uv_accuracyShots,
                // uv_accuracyHits and uv_hidden. These are floats, so 0 and 0f store the same
                // value here.
                uv_timer = 0;
                uv_accuracyShots = 0;
                uv_accuracyHits = 0;
                uv_hidden = 0f;
                // The seven chapter timers, then the seven accuracies and the seven ranks, are
                // each cleared one chapter at a time from 1 to 7.
                uv_chapTimer_1 = 0;
                uv_chapTimer_2 = 0;
                uv_chapTimer_3 = 0;
                uv_chapTimer_4 = 0;
                uv_chapTimer_5 = 0;
                uv_chapTimer_6 = 0;
                uv_chapTimer_7 = 0;
                uv_chapAccuracy_1 = 0;
                uv_chapAccuracy_2 = 0;
                uv_chapAccuracy_3 = 0;
                uv_chapAccuracy_4 = 0;
                uv_chapAccuracy_5 = 0;
                uv_chapAccuracy_6 = 0;
                uv_chapAccuracy_7 = 0;
                uv_chapRank_1 = 0;
                uv_chapRank_2 = 0;
                uv_chapRank_3 = 0;
                uv_chapRank_4 = 0;
                uv_chapRank_5 = 0;
                uv_chapRank_6 = 0;
                uv_chapRank_7 = 0;
                // The three uv_hideoutRank_ floats are zeroed last. They are separate from the int
                // uv_hideoutRank, which is reset in the first block.
                uv_hideoutRank_1 = 0;
                uv_hideoutRank_2 = 0;
                uv_hideoutRank_3 = 0;
            }
        }
    }

}
