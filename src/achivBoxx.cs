/*
 * Drives one achievement slot's visuals each frame from progAll._instance. With nb 0 it follows
 * the achivOn counter, and whenever that value changes it shows only boxx[value-1] and refreshes
 * the two texts. With nb from 1 to 15 it runs that refresh once for its own number. After that it
 * reads the matching uv_ac_ flag every frame, where 2 means unlocked, to show checkBoxx and set
 * casee's alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class achivBoxx : MonoBehaviour {

	public int nb; // condition pour avoir UnityEngine.UI.Image affiché ou pas
	public GameObject[] boxx;
	public GameObject[] txx;
	public GameObject checkBoxx;
	public GameObject casee;

	int ii;
	private int nbMem = -1;
	private int aa;

	private bool aab;


	void Start() {
		
	}

	void Update() {

		aa = nb;

		if(nb == 0) { // compteur
			aa = progAll._instance.achivOn;
		}

		// nbMem starts at -1, so the first frame always refreshes. For nb of 1 or more it then
		// holds nb, and because aa is reset to nb every frame, this block runs only once. Example:
		// nb 3 activates boxx[2] and writes tx(103, 2, 4) and tx(3, 2, 4).
		if(nbMem != aa) {
			nbMem = aa; 

			for(ii=0; ii<boxx.Length; ii++) {

				aab = false;
				// An aa of 0, or one above boxx.Length, leaves every box hidden.
				if(aa-1 == ii) {
					aab = true;
				}
				if(boxx[ii].activeSelf != aab) {
					boxx[ii].SetActive(aab);
				}

			}
			txx[0].GetComponent<Text>().text = "" + progAll._instance.tx((aa + 100), 2, 4);
			txx[1].GetComponent<Text>().text = "" + progAll._instance.tx(aa, 2, 4);
		}

		if(nb >= 1) {

			aa = 1;
			if((nb==1) &&(progAll._instance.uv_ac_1==2)){aa=2;}
			if((nb==2) &&(progAll._instance.uv_ac_2==2)){aa=2;}
			if((nb==3) &&(progAll._instance.uv_ac_3==2)){aa=2;}
			if((nb==4) &&(progAll._instance.uv_ac_4==2)){aa=2;}
			if((nb==5) &&(progAll._instance.uv_ac_5==2)){aa=2;}
			if((nb==6) &&(progAll._instance.uv_ac_6==2)){aa=2;}
			if((nb==7) &&(progAll._instance.uv_ac_7==2)){aa=2;}
			if((nb==8) &&(progAll._instance.uv_ac_8==2)){aa=2;}
			if((nb==9) &&(progAll._instance.uv_ac_9==2)){aa=2;}
			if((nb==10)&&(progAll._instance.uv_ac_10==2)){aa=2;}
			if((nb==11)&&(progAll._instance.uv_ac_11==2)){aa=2;}
			if((nb==12)&&(progAll._instance.uv_ac_12==2)){aa=2;}
			if((nb==13)&&(progAll._instance.uv_ac_13==2)){aa=2;}
			if((nb==14)&&(progAll._instance.uv_ac_14==2)){aa=2;}
			if((nb==15)&&(progAll._instance.uv_ac_15==2)){aa=2;}


			if(aa==1) { // pas débloqué

				aab = false;
				if(casee.GetComponent<SpriteRenderer>().color.a != 25f) {
					casee.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 25);
				}

			} else { // débloqué
   		
				aab = true;
				if(casee.GetComponent<SpriteRenderer>().color.a != 25f) {
					casee.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
				}

			}

			if(checkBoxx.activeSelf != aab) {
				checkBoxx.SetActive(aab);
			}

		}


	}


}
