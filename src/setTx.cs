/*
 * Writes localized text into the Text component on txxBoxx, using strings from
 * progAll._instance.tx(entry, case flag, category). The plain, dashed and "[?]" forms are
 * refreshed only when progAll's language differs from the stored one. customFx values of 100 and
 * up rebuild their text on every frame from progAll state such as muzOn, sfxOn, weapon values and
 * hideout ranks.
 */
using UnityEngine;
using UnityEngine.UI;

public class setTx : MonoBehaviour
{
    public int tx;
    public GameObject txxBoxx;
    public bool uppercase = true;
    public int txCategory=1;
    public int customFx;
    /// <summary>
    /// Last language applied. It starts at 0, so a progAll language of 0 at start triggers no first
    /// write and the text keeps its scene value.
    /// </summary>
    int language;
    int aa;
    string ee;
	// Use this for initialization
	void Start ()
    {

        Debug.Log("=============="+language);
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (language != progAll._instance.language)
        {
            language = progAll._instance.language;
            Debug.Log("==============" + language);
            aa = 1;
            // aa is the case flag passed to tx: 1, or 2 when uppercase is set.
            if (uppercase)aa = 2;
            if (customFx == 0)
            {
                txxBoxx.GetComponent<Text>().text = "" + progAll._instance.tx(tx,aa,txCategory);
            }
            else
            {
                if (this.customFx == 1)
                {
                    txxBoxx.GetComponent<Text>().text = "-  " + progAll._instance.tx(tx, aa, txCategory) + "  -";
                }
                if (this.customFx == 2)
                {
                    txxBoxx.GetComponent<Text>().text = "[?] " + progAll._instance.tx(33, aa, txCategory);
                }
            }
        }
        // These variants run on every frame, outside the language check, and use aa as the last
        // language change left it (0 before any change).
        if (customFx >= 100)
        {
            if (customFx == 101)
            {
                txxBoxx.GetComponent<Text>().text = "" + progAll._instance.tx(19, aa, txCategory) + " " + progAll._instance.tx(20 + progAll._instance.muzOn, aa, txCategory);
            }
            if (customFx == 102)
            {
                txxBoxx.GetComponent<Text>().text = "" + progAll._instance.tx(20, aa, txCategory)+" "+ progAll._instance.tx(20+progAll._instance.sfxOn,aa,txCategory);
            }
            if (customFx == 103)
            {
                txxBoxx.GetComponent<Text>().text = "" + progAll._instance.tx(20, aa, txCategory);
            }
            if (customFx == 104)
            {
                txxBoxx.GetComponent<Text>().text = "" + progAll._instance.tx(35+progAll._instance.weaponUnlocked, aa, txCategory)+"  /  " + progAll._instance.tx(38+progAll._instance.weaponUnlocked, aa, txCategory);
            }
            if (customFx == 105)
            {
                // 105 and 106 pass case 2 and category 1 directly instead of aa and txCategory.
                txxBoxx.GetComponent<Text>().text = "" + progAll._instance.tx(58, 2, 1) + " / " + progAll._instance.tx(35 + progAll._instance.uv_weapon, 2, 1 );
            }
            if (customFx == 106)
            {
                txxBoxx.GetComponent<Text>().text = "" + progAll._instance.tx(58, 2, 1) + " / " + progAll._instance.tx(35 + tx, 2, 1);
            }
            if (customFx==107)
            {
                // 107 reuses aa to hold hideout rank 1, 2 or 3, chosen by tx; any other tx leaves
                // aa as it was. Ranks 1 to 6 map to A to F and 0 maps to NONE, so rank 4 shows "[
                // D ]".
                if (tx == 1) aa = (int)progAll._instance.uv_hideoutRank_1;
                if (tx == 2) aa = (int)progAll._instance.uv_hideoutRank_2;
                if (tx == 3) aa = (int)progAll._instance.uv_hideoutRank_3;
                if (aa == 0) ee = "NONE";
                if (aa == 6) ee = "F";
                if (aa == 5) ee = "E";
                if (aa == 4) ee = "D";
                if (aa == 3) ee = "C";
                if (aa == 2) ee = "B";
                if (aa == 1) ee = "A";
                txxBoxx.GetComponent<Text>().text = "[ "+ee+" ]" ;
            }
        }
    }
}
