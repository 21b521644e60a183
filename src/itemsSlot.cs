/*
 * Mirrors one inventory slot from progAll each frame: it reads the slot's item id, and when that
 * id changes or refreshAllItemSlotsGo is 2 it hides the listed item objects, shows the one for the
 * new id and, for item 15, picks one of two boxx objects from uv_item_22. Holding the mouse near a
 * filled slot briefly sets progAll.obOn to the item, calls switchHub(9) and plays a sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.UI;
using GAF;
using GAF.Assets;
using GAF.Core;

public class itemsSlot : MonoBehaviour {

	//var
	public int nb;
	public GameObject[] items;
	public GameObject[] boxx;
	private int item;
	private int shownItem;
	private float realX;
	private float realY;
	private float onOb;
	private float onObTimer;

    // Use this for initialization
    void Start(){

	}
	
	// Update is called once per frame
	void Update(){
		// nb selects which of the twelve uv_slot fields this slot mirrors; any other value leaves
		// item at its last value, which starts at 0.
		if(nb == 1){
			item = progAll._instance.uv_slot_1;
		}
		if(nb == 2){
			item = progAll._instance.uv_slot_2;
		}
		if(nb == 3){
			item = progAll._instance.uv_slot_3;
		}
		if(nb == 4){
			item = progAll._instance.uv_slot_4;
		}
		if(nb == 5){
			item = progAll._instance.uv_slot_5;
		}
		if(nb == 6){
			item = progAll._instance.uv_slot_6;
		}
		if(nb == 7){
			item = progAll._instance.uv_slot_7;
		}
		if(nb == 8){
			item = progAll._instance.uv_slot_8;
		}
		if(nb == 9){
			item = progAll._instance.uv_slot_9;
		}
		if(nb == 10){
			item = progAll._instance.uv_slot_10;
		}
		if(nb == 11){
			item = progAll._instance.uv_slot_11;
		}
		if(nb == 12){
			item = progAll._instance.uv_slot_12;
		}

		if(shownItem != item || progAll._instance.refreshAllItemSlotsGo == 2){
			items[1].SetActive(false);
			items[2].SetActive(false);
			items[5].SetActive(false);
			items[6].SetActive(false);
			items[12].SetActive(false);
			items[13].SetActive(false);
			items[14].SetActive(false);
			items[16].SetActive(false);
			items[18].SetActive(false);
			items[24].SetActive(false);
			items[30].SetActive(false);
			items[45].SetActive(false);
			items[46].SetActive(false);
			items[59].SetActive(false);
			items[69].SetActive(false);
			items[71].SetActive(false);
			items[75].SetActive(false);
			items[77].SetActive(false);
			items[79].SetActive(false);
			items[87].SetActive(false);
			shownItem = item;
			// Item ids are 1-based: 0 is an empty slot, and item 15 shows items[14].
			if(item != 0){
				items[item - 1].SetActive(true);
			}
			if(item == 15){
				if(progAll._instance.uv_item_22 == 1){
					boxx[0].SetActive(true);
					boxx[1].SetActive(false);
				}else{
					boxx[0].SetActive(false);
					boxx[1].SetActive(true);
				}
			}
		}

		onOb = 1;
		if(item != 0){
			realX = Camera.main.WorldToScreenPoint(transform.position).x;
        	realY = Camera.main.WorldToScreenPoint(transform.position).y;

			if (Input.GetMouseButton(0)){
	            // The distance is in screen pixels from the pointer to the slot's projected
	            // centre, so the hit radius is 40 pixels at any world scale.
	            if (Mathf.Sqrt(Mathf.Pow(Input.mousePosition.x - realX, 2) + Mathf.Pow(Input.mousePosition.y - realY, 2)) <= 40){
					onOb = 2;
	            }
	        }
		}

		if(onOb == 2){
			// Counting only while the timer is positive makes the action fire once per hold: after
			// it reaches zero nothing happens until a release resets it to 0.05 s, about three
			// frames at 60 fps.
			if(onObTimer > 0){
				onObTimer -= 1 * Time.deltaTime;
				if(onObTimer <= 0){
					progAll._instance.obOn = item;
					progAll._instance.switchHub(9);
					progAll._instance.sfxGo(6,1,false,0);
				}
			}
		}else{
			onObTimer = 0.05f;
		}
	}
}
