/*
 * Holds many of progAll's state fields with their starting values, plus three methods that use
 * them. tx turns a text id and a category into a row index and reads that row's string for the
 * current language through CSVReader.DebugOutputGrid, upper-casing it on request. For category 2,
 * tx first calls setDial, which maps the id onto the shared fields dialPosi and dialClose, so
 * after such a lookup those fields describe that id. removeItem clears an item number out of the
 * twelve uv_slot fields. Other scripts reach these fields through progAll._instance;
 * responsivness, for example, reads zoomed, cntSx and cntSy every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using LitJson;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine.SceneManagement;

public partial class progAll : MonoBehaviour
{
    public string version = string.Empty;
    public int sfxOn = 2;
    public int muzOn = 2;
    public int mobile = 2;
    public int android = 2;
    public int adsOn = 2;
    public int noAds = 1;
    public int inAppOn = 2;
    /// <summary>
    /// language is passed unchanged as the first argument of every CSVReader.DebugOutputGrid call
    /// in tx, with no range check there, so changing it changes the text returned by every later tx
    /// call.
    /// </summary>
    public int language = 18;
    public int rateGame = 1;
    public int testing = 1;
    public int lvl = 51;
    public int hub = 1;
    public int act = 1;
    public int pressed = 1;
    public int fromUnpressed = 1;
    public int pausedd = 1;
    private byte bloodAlpha = 1;
    public float energy = 100f;
    public float menaceCooling = 2f;
    private int wpUsed = 1;
    private int shootingDif = 2;
    private int ii = 1;
    private int aa = 1;
    private uint aaU = 1;
    private float aaf = 1f;
    private bool aab = true;
    private int bb = 1;
    private float bbf = 1f;
    private int cc = 1;
    private float ccf = 1f;
    private int dd = 1;
    private float ddf = 1f;
    private string ee = string.Empty;
    private int sfxNb_nb = 1;
    private float sfxLoopOn_34 = 1f;
    private float sfxLoopOn_44 = 1f;
    private float sfxLoopOn_47 = 1f;
    private float sfxLoopOn_63 = 1f;
    private float sfxLoopOn_74 = 1f;
    private float sfxLoopOn_101 = 1f;
    private float sfxLoopOn_104 = 1f;
    private float sfxLoopOn_114 = 1f;
    private float sfxLoopOn_127 = 1f;
    private float sfxLoopOn_132 = 1f;
    private float sfxLoopOn_134 = 1f;
    private float sfxLoopOn_137 = 1f;
    
    public float cursorTimer = 3f;

    public string infoTxx = string.Empty;
	
	public float infoTimerSt = 3f;
    /// <summary>
    /// zoomed, cntSx and cntSy are read each frame by responsivness objects with customFx 1. Such
    /// an object is placed at its start x times zoomed plus cntSx, and likewise for y. With these
    /// defaults, an element starting at x 100 is placed at x 101.
    /// </summary>
    public float zoomed = 1f;
    public float cntSx = 1f;
    public float cntSy = 1f;

    public int refreshAllItemSlotsGo = 1;
    
    public int allenLeaveOffice = 1;
    public string keyChestLine = string.Empty;
    public int patrolStade = 1;
    public int patrolRun = 1;
    public float patrolTimer = 1f;
    public int craneWindOn = 1;
    public int craneSfxOn = 1;
    public float alarmSoundTimer = 0.5f;
    public int callWakeNeigh = 2;
    public int explosionSndGo = 1;
    public int resultStade = 1;
    public float resultTimer = 1f;

    public float chapHiddenMax_1 = 10f;
    public float chapHiddenMax_2 = 10f;
    public float chapHiddenMax_3 = 10f;
    public float chapHiddenMax_4 = 10f;
    public float chapHiddenMax_5 = 10f;
    public float chapHiddenMax_6 = 10f;
    public float chapHiddenMax_7 = 10f;
    /// <summary>
    /// The five movingMc arrays from here each have ten entries, so an index shared across them
    /// runs from 0 to 9; movingMcFound is sized separately at 299.
    /// </summary>
    public float[] movingMcOn = new float[10];
    public float[] movingMcX = new float[10];
    public float[] movingMcY = new float[10];
    public float[] movingMcAct = new float[10];
    public int[] movingMcID = new int[10];
    public float[] movingMcFound = new float[299];
    /// <summary>
    /// dropOn has 99 entries, so its valid indexes are 0 to 98, the same range as enemiesReset.
    /// </summary>
    public float[] dropOn = new float[99];

    public int resetChapterStats = 1;

    public int resetChapterSlot = 1;

    public int keyPressed_Space = 1;

    public float shootingRangeStade = 1f;
    public float shootingRangeTimer = 1f;
    public float shootingRangeTimerMem = 1f;
    public float shootingRangeRank = 1f;

    public float regularCheckTimer = 2f;
    public int holdShoot = 1;
    public int holdReload = 1;
    public float holdAimX = 1f;
    public float holdAimY = 1f;
    public float dragRec = 1f;

    private string traceTxText = string.Empty;
    
    public int rebootCompPositions = 2;
    private int retrySkipAllen = 1;
    private float generalCheckTimer = 1f;
    private float canSkipDial = 1f;

    public float[] enemiesReset = new float[99];
    /// <summary>
    /// hitedCurveTimer and hitedCurveAlpha have three entries each, so their valid indexes are 0 to
    /// 2.
    /// </summary>
    private float[] hitedCurveTimer = new float[3];
    private float[] hitedCurveAlpha = new float[3];
    /// <summary>
    /// shootPanelsTimer has twelve entries, indexes 0 to 11.
    /// </summary>
    public float[] shootPanelsTimer = new float[12];
    private int hitedCurveNb = 1;
    /// <summary>
    /// rankTimer holds seven preset values at indexes 0 to 6: 180 at 0, 1 and 6, and 240 at 2 to 5.
    /// </summary>
    private float[] rankTimer = new float[]{180f, 180f, 240f, 240f, 240f, 240f, 180f};
    /// <summary>
    /// weaponCooling and weaponShake hold four entries each (indexes 0 to 3) and weaponAmmo holds
    /// three (indexes 0 to 2), so an index of 3 is valid only for the first two.
    /// </summary>
    private float[] weaponCooling = new float[]{0.15f , 0.08f , 0.5f , 0.15f};
    private float[] weaponShake = new float[]{0.18f , 0.1f , 0.2f , 0.2f};
    private int[] weaponAmmo = new int[]{10 , 24 , 5};

    /// <summary>
    /// Maps the id nb onto dialPosi and dialClose by testing each known id with a separate if and
    /// no else, so every test runs on every call and a later matching block overrides an earlier
    /// one. dialPosi takes values from 0 to 18 across the table. tx calls this for category 2
    /// before reading the text, so tx(8, 1, 2) leaves dialPosi 3 and dialClose 0, while tx(7, 1, 2)
    /// leaves dialPosi 2 and dialClose 1.
    /// </summary>
    public void setDial(int nb)
    {
        // dialClose is set to 1 at the start of every call, and only branches that clear it change
        // it, so its value never carries over from an earlier call. dialPosi has no such reset.
        this.dialClose = 1;
        if (nb == 1)
        {
            // dialPosi 0 is set only by ids 1, 4, 6, 58, 70 and 71.
            this.dialPosi = 0;
        }
        if (nb == 2)
        {
            this.dialPosi = 1;
        }
        if (nb == 3)
        {
            this.dialPosi = 1;
        }
        if (nb == 4)
        {
            this.dialPosi = 0;
        }
        if (nb == 5)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 6)
        {
            this.dialPosi = 0;
        }
        if (nb == 7)
        {
            this.dialPosi = 2;
        }
        if (nb == 8)
        {
            this.dialPosi = 3;
            this.dialClose = 0;
        }
        if (nb == 9)
        {
            this.dialPosi = 4;
        }
        if (nb == 10)
        {
            this.dialPosi = 4;
        }
        if (nb == 11)
        {
            this.dialPosi = 4;
        }
        if (nb == 12)
        {
            this.dialPosi = 4;
        }
        if (nb == 13)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 14)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 15)
        {
            this.dialPosi = 5;
        }
        if (nb == 16)
        {
            this.dialPosi = 6;
        }
        if (nb == 17)
        {
            this.dialPosi = 6;
            this.dialClose = 0;
        }
        if (nb == 18)
        {
            this.dialPosi = 5;
            this.dialClose = 0;
        }
        if (nb == 19)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 20)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 21)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 22)
        {
            this.dialPosi = 6;
        }
        if (nb == 23)
        {
            this.dialPosi = 6;
            this.dialClose = 0;
        }
        if (nb == 24)
        {
            this.dialPosi = 6;
            this.dialClose = 0;
        }
        // Ids 25 to 32 all set dialClose 0: dialPosi is 7 for 25, 27, 29, 31 and 32, 8 for 26 and
        // 28, and 9 for 30.
        if (nb == 25)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 26)
        {
            this.dialPosi = 8;
            this.dialClose = 0;
        }
        if (nb == 27)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 28)
        {
            this.dialPosi = 8;
            this.dialClose = 0;
        }
        if (nb == 29)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 30)
        {
            this.dialPosi = 9;
            this.dialClose = 0;
        }
        if (nb == 31)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 32)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 33)
        {
            this.dialPosi = 11;
        }
        if (nb == 34)
        {
            this.dialPosi = 10;
        }
        if (nb == 35)
        {
            this.dialPosi = 11;
            this.dialClose = 0;
        }
        if (nb == 36)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 37)
        {
            this.dialPosi = 6;
        }
        if (nb == 38)
        {
            this.dialPosi = 4;
        }
        if (nb == 39)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 40)
        {
            this.dialPosi = 3;
            this.dialClose = 0;
        }
        if (nb == 41)
        {
            this.dialPosi = 3;
            this.dialClose = 0;
        }
        if (nb == 42)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 43)
        {
            this.dialPosi = 3;
            this.dialClose = 0;
        }
        if (nb == 44)
        {
            this.dialPosi = 1;
        }
        if (nb == 45)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        // Ids 46 to 50 give dialPosi 10 with dialClose 0. Ids 36, 69, 163 to 165, 167, 195, 202,
        // 204, 257 to 259 and 263 give the same pair.
        if (nb == 46)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 47)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 48)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 49)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 50)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 51)
        {
            this.dialPosi = 11;
        }
        if (nb == 52)
        {
            this.dialPosi = 10;
        }
        if (nb == 53)
        {
            this.dialPosi = 11;
            this.dialClose = 0;
        }
        if (nb == 54)
        {
            this.dialPosi = 3;
        }
        if (nb == 55)
        {
            this.dialPosi = 3;
            this.dialClose = 0;
        }
        if (nb == 56)
        {
            this.dialPosi = 10;
        }
        if (nb == 57)
        {
            this.dialPosi = 10;
        }
        if (nb == 58)
        {
            this.dialPosi = 0;
        }
        if (nb == 59)
        {
            this.dialPosi = 10;
        }
        if (nb == 60)
        {
            this.dialPosi = 3;
            this.dialClose = 0;
        }
        if (nb == 61)
        {
            this.dialPosi = 12;
            this.dialClose = 0;
        }
        if (nb == 62)
        {
            this.dialPosi = 2;
        }
        if (nb == 63)
        {
            this.dialPosi = 2;
            this.dialClose = 0;
        }
        if (nb == 64)
        {
            this.dialPosi = 12;
            this.dialClose = 0;
        }
        if (nb == 65)
        {
            this.dialPosi = 12;
            this.dialClose = 0;
        }
        // The table has no branch for 66, 67 or 68. Like 0, negatives and any id above 285, those
        // ids match nothing, so dialPosi keeps whatever it held before and dialClose stays at the
        // 1 set at the top.
        if (nb == 69)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 70)
        {
            this.dialPosi = 12;
            this.dialClose = 0;
        }
        // This second test for 70 runs after the one above, so the values set here are the ones
        // left for 70: dialPosi 0 and dialClose 0.
        if (nb == 70)
        {
            this.dialPosi = 0;
            this.dialClose = 0;
        }
        if (nb == 71)
        {
            this.dialPosi = 0;
            this.dialClose = 0;
        }
        // dialPosi 13 is given only by ids 72 and 82, both with dialClose 0.
        if (nb == 72)
        {
            this.dialPosi = 13;
            this.dialClose = 0;
        }
        if (nb == 73)
        {
            this.dialPosi = 8;
            this.dialClose = 0;
        }
        if (nb == 74)
        {
            this.dialPosi = 7;
        }
        if (nb == 75)
        {
            this.dialPosi = 8;
        }
        if (nb == 76)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 77)
        {
            this.dialPosi = 8;
        }
        if (nb == 78)
        {
            this.dialPosi = 8;
        }
        if (nb == 79)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 80)
        {
            this.dialPosi = 8;
        }
        if (nb == 81)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 82)
        {
            this.dialPosi = 13;
            this.dialClose = 0;
        }
        // From 83 to 114 every id keeps dialClose 1 except 93, and dialPosi stays among 1, 3, 4
        // and 11.
        if (nb == 83)
        {
            this.dialPosi = 11;
        }
        if (nb == 84)
        {
            this.dialPosi = 11;
        }
        if (nb == 85)
        {
            this.dialPosi = 4;
        }
        if (nb == 86)
        {
            this.dialPosi = 3;
        }
        if (nb == 87)
        {
            this.dialPosi = 3;
        }
        if (nb == 88)
        {
            this.dialPosi = 11;
        }
        if (nb == 89)
        {
            this.dialPosi = 3;
        }
        if (nb == 90)
        {
            this.dialPosi = 11;
        }
        if (nb == 91)
        {
            this.dialPosi = 11;
        }
        if (nb == 92)
        {
            this.dialPosi = 3;
        }
        if (nb == 93)
        {
            this.dialPosi = 11;
            this.dialClose = 0;
        }
        if (nb == 94)
        {
            this.dialPosi = 3;
        }
        if (nb == 95)
        {
            this.dialPosi = 1;
        }
        if (nb == 96)
        {
            this.dialPosi = 3;
        }
        if (nb == 97)
        {
            this.dialPosi = 11;
        }
        if (nb == 98)
        {
            this.dialPosi = 11;
        }
        if (nb == 99)
        {
            this.dialPosi = 4;
        }
        if (nb == 100)
        {
            this.dialPosi = 11;
        }
        if (nb == 101)
        {
            this.dialPosi = 4;
        }
        if (nb == 102)
        {
            this.dialPosi = 3;
        }
        if (nb == 103)
        {
            this.dialPosi = 11;
        }
        if (nb == 104)
        {
            this.dialPosi = 4;
        }
        if (nb == 105)
        {
            this.dialPosi = 11;
        }
        if (nb == 106)
        {
            this.dialPosi = 11;
        }
        if (nb == 107)
        {
            this.dialPosi = 3;
        }
        if (nb == 108)
        {
            this.dialPosi = 3;
        }
        if (nb == 109)
        {
            this.dialPosi = 11;
        }
        if (nb == 110)
        {
            this.dialPosi = 11;
        }
        if (nb == 111)
        {
            this.dialPosi = 1;
        }
        if (nb == 112)
        {
            this.dialPosi = 11;
        }
        if (nb == 113)
        {
            this.dialPosi = 11;
        }
        if (nb == 114)
        {
            this.dialPosi = 3;
        }
        if (nb == 115)
        {
            this.dialPosi = 11;
            this.dialClose = 0;
        }
        if (nb == 116)
        {
            this.dialPosi = 3;
            this.dialClose = 0;
        }
        // Ids 117 to 124 use only dialPosi 2 and 3; of these, only 121 and 124 set dialClose 0.
        if (nb == 117)
        {
            this.dialPosi = 2;
        }
        if (nb == 118)
        {
            this.dialPosi = 3;
        }
        if (nb == 119)
        {
            this.dialPosi = 2;
        }
        if (nb == 120)
        {
            this.dialPosi = 3;
        }
        if (nb == 121)
        {
            this.dialPosi = 2;
            this.dialClose = 0;
        }
        if (nb == 122)
        {
            this.dialPosi = 3;
        }
        if (nb == 123)
        {
            this.dialPosi = 2;
        }
        if (nb == 124)
        {
            this.dialPosi = 2;
            this.dialClose = 0;
        }
        if (nb == 125)
        {
            this.dialPosi = 12;
        }
        if (nb == 126)
        {
            this.dialPosi = 12;
            this.dialClose = 0;
        }
        if (nb == 127)
        {
            this.dialPosi = 14;
        }
        if (nb == 128)
        {
            this.dialPosi = 12;
            this.dialClose = 0;
        }
        // Ids 129 to 140 use dialPosi 2, 4, 5 or 7, and all of them except 132 and 136 set
        // dialClose 0.
        if (nb == 129)
        {
            this.dialPosi = 5;
            this.dialClose = 0;
        }
        if (nb == 130)
        {
            this.dialPosi = 5;
            this.dialClose = 0;
        }
        if (nb == 131)
        {
            this.dialPosi = 5;
            this.dialClose = 0;
        }
        if (nb == 132)
        {
            this.dialPosi = 5;
        }
        if (nb == 133)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 134)
        {
            this.dialPosi = 5;
            this.dialClose = 0;
        }
        if (nb == 135)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 136)
        {
            this.dialPosi = 4;
        }
        if (nb == 137)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 138)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 139)
        {
            this.dialPosi = 2;
            this.dialClose = 0;
        }
        if (nb == 140)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        // Ids 141 to 152 are the only ones giving dialPosi 16, 17 or 18; dialPosi 15 comes from
        // 141, 142, 150, 152 and also from 169.
        if (nb == 141)
        {
            this.dialPosi = 15;
        }
        if (nb == 142)
        {
            this.dialPosi = 15;
        }
        if (nb == 143)
        {
            this.dialPosi = 18;
        }
        if (nb == 144)
        {
            this.dialPosi = 18;
        }
        if (nb == 145)
        {
            this.dialPosi = 18;
        }
        if (nb == 146)
        {
            this.dialPosi = 17;
            this.dialClose = 0;
        }
        if (nb == 147)
        {
            this.dialPosi = 18;
            this.dialClose = 0;
        }
        if (nb == 148)
        {
            this.dialPosi = 18;
            this.dialClose = 0;
        }
        if (nb == 149)
        {
            this.dialPosi = 16;
        }
        if (nb == 150)
        {
            this.dialPosi = 15;
        }
        if (nb == 151)
        {
            this.dialPosi = 16;
            this.dialClose = 0;
        }
        if (nb == 152)
        {
            this.dialPosi = 15;
            this.dialClose = 0;
        }
        if (nb == 153)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 154)
        {
            this.dialPosi = 1;
        }
        if (nb == 155)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 156)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 157)
        {
            this.dialPosi = 1;
        }
        if (nb == 158)
        {
            this.dialPosi = 2;
            this.dialClose = 0;
        }
        if (nb == 159)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 160)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 161)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 162)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 163)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 164)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 165)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 166)
        {
            this.dialPosi = 10;
        }
        if (nb == 167)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 168)
        {
            this.dialPosi = 11;
        }
        if (nb == 169)
        {
            this.dialPosi = 15;
        }
        if (nb == 170)
        {
            this.dialPosi = 11;
            this.dialClose = 0;
        }
        if (nb == 171)
        {
            this.dialPosi = 4;
        }
        if (nb == 172)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 173)
        {
            this.dialPosi = 9;
            this.dialClose = 0;
        }
        if (nb == 174)
        {
            this.dialPosi = 4;
        }
        if (nb == 175)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 176)
        {
            this.dialPosi = 9;
        }
        if (nb == 177)
        {
            this.dialPosi = 9;
            this.dialClose = 0;
        }
        if (nb == 178)
        {
            this.dialPosi = 7;
        }
        if (nb == 179)
        {
            this.dialPosi = 2;
            this.dialClose = 0;
        }
        if (nb == 180)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 181)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 182)
        {
            this.dialPosi = 1;
        }
        if (nb == 183)
        {
            this.dialPosi = 1;
        }
        if (nb == 184)
        {
            this.dialPosi = 11;
        }
        if (nb == 185)
        {
            this.dialPosi = 1;
        }
        if (nb == 186)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 187)
        {
            this.dialPosi = 12;
        }
        if (nb == 188)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        // dialPosi 14 is given only by ids 127, 189, 191, 193, 194 and 203, all with dialClose
        // left at 1.
        if (nb == 189)
        {
            this.dialPosi = 14;
        }
        if (nb == 190)
        {
            this.dialPosi = 10;
        }
        if (nb == 191)
        {
            this.dialPosi = 14;
        }
        if (nb == 192)
        {
            this.dialPosi = 10;
        }
        if (nb == 193)
        {
            this.dialPosi = 14;
        }
        if (nb == 194)
        {
            this.dialPosi = 14;
        }
        if (nb == 195)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 196)
        {
            this.dialPosi = 4;
        }
        if (nb == 197)
        {
            this.dialPosi = 4;
        }
        if (nb == 198)
        {
            this.dialPosi = 7;
        }
        if (nb == 199)
        {
            this.dialPosi = 4;
        }
        if (nb == 200)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 201)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 202)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 203)
        {
            this.dialPosi = 14;
        }
        if (nb == 204)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 205)
        {
            this.dialPosi = 11;
        }
        // From 206 through 285 every branch sets dialClose to 0, so for these ids only dialPosi
        // differs.
        if (nb == 206)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 207)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 208)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 209)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 210)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 211)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 212)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 213)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 214)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 215)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 216)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 217)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 218)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 219)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 220)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 221)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 222)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 223)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 224)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 225)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 226)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 227)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 228)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 229)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 230)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 231)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 232)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        // 233 is the only id from 207 to 247 that gives dialPosi 3 rather than 4.
        if (nb == 233)
        {
            this.dialPosi = 3;
            this.dialClose = 0;
        }
        if (nb == 234)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 235)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 236)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 237)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 238)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 239)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 240)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 241)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 242)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 243)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 244)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 245)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 246)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 247)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        // 248 gives dialPosi 1 inside a run of 4s; ids 249 to 256 return to 4.
        if (nb == 248)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 249)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 250)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 251)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 252)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 253)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 254)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 255)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 256)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        // Ids 257 to 259 and 263 give dialPosi 10, while 260 to 262 and 264 to 273 give 4.
        if (nb == 257)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 258)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 259)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 260)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 261)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 262)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 263)
        {
            this.dialPosi = 10;
            this.dialClose = 0;
        }
        if (nb == 264)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 265)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 266)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 267)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 268)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 269)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 270)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 271)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 272)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 273)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        // The last ids vary: 274 and 275 give 12, 276 gives 7, 277 gives 1, 278 gives 5, 279 and
        // 280 give 9, 282 and 283 give 3, and 281, 284 and 285 give 4.
        if (nb == 274)
        {
            this.dialPosi = 12;
            this.dialClose = 0;
        }
        if (nb == 275)
        {
            this.dialPosi = 12;
            this.dialClose = 0;
        }
        if (nb == 276)
        {
            this.dialPosi = 7;
            this.dialClose = 0;
        }
        if (nb == 277)
        {
            this.dialPosi = 1;
            this.dialClose = 0;
        }
        if (nb == 278)
        {
            this.dialPosi = 5;
            this.dialClose = 0;
        }
        if (nb == 279)
        {
            this.dialPosi = 9;
            this.dialClose = 0;
        }
        if (nb == 280)
        {
            this.dialPosi = 9;
            this.dialClose = 0;
        }
        if (nb == 281)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 282)
        {
            this.dialPosi = 3;
            this.dialClose = 0;
        }
        if (nb == 283)
        {
            this.dialPosi = 3;
            this.dialClose = 0;
        }
        if (nb == 284)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
        if (nb == 285)
        {
            this.dialPosi = 4;
            this.dialClose = 0;
        }
    }

	/// <summary>
	/// Returns the localized string for text id nb. category selects a block of rows in the language
	/// table: 1 gives row nb, 2 gives nb + 200, 3 gives nb + 500, 4 gives nb + 550, 5 gives nb +
	/// 700 and 6 gives nb + 749. Any other category gives row nb - 1. For example, tx(5, 1, 2) reads
	/// row 205 and also positions the dialogue for line 5. upper 2 gives the text in upper case.
	/// </summary>
	public string tx(int nb, int upper = 1, int category = 1)
    {
        // csvLine starts at nb, so a category not listed below adds nothing. tx(1, 1, 7) therefore
        // reads row 0, and nb 0 with such a category asks for row -1.
        int csvLine = nb;
        if (category == 1)
        {
            csvLine = csvLine + 1;
        }
        else if (category == 2)
        {
            // The bands sit next to each other. Category 2 nb 1 reads row 201, the same row as
            // category 1 nb 201. For nb up to 285, the highest id setDial handles, category 2
            // reads rows no higher than 485.
            csvLine = csvLine + 201;
            // setDial runs before the lookup and only for category 2. Fetching category 2 text
            // therefore always updates dialPosi and dialClose, while other categories leave them
            // untouched.
            this.setDial(nb);
        }
        else if (category == 3)
        {
            // Category 4 nb 1 reads row 551, the same row as category 3 nb 51.
            csvLine = csvLine + 501;
        }
        else if (category == 4)
        {
            csvLine = csvLine + 551;
        }
        else if (category == 5)
        {
            // Category 6 nb 1 reads row 750, the same row as category 5 nb 50; category 5 nb 1
            // reads row 701, the same row as category 4 nb 151.
            csvLine = csvLine + 701;
        }
        else if (category == 6)
        {
            csvLine = csvLine + 750;
        }
        // The lookup is zero-based, which is why each offset above is one higher than the row it
        // reaches. For example, type 1 with nb 1 gives csvLine 2 and reads row 1.
        string procTxt = CSVReader.DebugOutputGrid(this.language, csvLine - 1);
        // Only the value 2 upper-cases, and ToUpper with no arguments follows the current
        // culture's casing rules; any other upper value, including the default 1, returns the text
        // as read.
        if (upper == 2) { procTxt = procTxt.ToUpper(); }
        return procTxt;
    }

    /// <summary>
    /// Tests each of the twelve uv_slot fields separately and sets every one equal to nb to 0. An
    /// item held in several slots is removed from all of them, and the other slots keep their
    /// positions without shifting. When nb is in no slot, nothing changes; with nb 0, slots already
    /// at 0 are simply set to 0 again.
    /// </summary>
    public void removeItem(int nb)
    {
        if (this.uv_slot_1 == nb)
        {
            this.uv_slot_1 = 0;
        }
        if (this.uv_slot_2 == nb)
        {
            this.uv_slot_2 = 0;
        }
        if (this.uv_slot_3 == nb)
        {
            this.uv_slot_3 = 0;
        }
        if (this.uv_slot_4 == nb)
        {
            this.uv_slot_4 = 0;
        }
        if (this.uv_slot_5 == nb)
        {
            this.uv_slot_5 = 0;
        }
        if (this.uv_slot_6 == nb)
        {
            this.uv_slot_6 = 0;
        }
        if (this.uv_slot_7 == nb)
        {
            this.uv_slot_7 = 0;
        }
        if (this.uv_slot_8 == nb)
        {
            this.uv_slot_8 = 0;
        }
        if (this.uv_slot_9 == nb)
        {
            this.uv_slot_9 = 0;
        }
        if (this.uv_slot_10 == nb)
        {
            this.uv_slot_10 = 0;
        }
        if (this.uv_slot_11 == nb)
        {
            this.uv_slot_11 = 0;
        }
        if (this.uv_slot_12 == nb)
        {
            this.uv_slot_12 = 0;
        }
    }
}
