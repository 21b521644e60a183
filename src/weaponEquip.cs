/*
 * Drives one weapon slot, numbered by nb, in a selection screen. Each frame boxx[nb-1] shows while
 * progAll's uv_weapon_N for this slot equals 2. When pressed equals 2 and the cursor is close
 * enough, the slot equips its weapon and starts a 0.2 s timer. When that timer ends, the screen
 * shakes and the hub switches to 9. boxxActive shows only while this slot is both selected and
 * marked 2.
 */
using UnityEngine;

public class weaponEquip : MonoBehaviour
{
    public int nb;

    public GameObject[] boxx = new GameObject[3];

    public GameObject boxxActive;

    private float timerClose;

    private float dx,dy,dist;

    private bool aab;

    void Start()
    {
        
    }

    void Update()
    {
        aab = false;

        if(nb == 1 && progAll._instance.uv_weapon_1 == 2)
        {
            aab = true;
        }
        if(nb == 2 && progAll._instance.uv_weapon_2 == 2)
        {
            aab = true;
        }
        if(nb == 3 && progAll._instance.uv_weapon_3 == 2)
        {
            aab = true;
        }

        // boxx is indexed by nb-1, so nb must be 1 to 3 and within the array; any other value
        // throws.
        if(boxx[nb-1].activeSelf != aab)
        {
            boxx[nb-1].SetActive(aab);
        }

        if(aab == true && progAll._instance.pressed == 2)
        {
            dx = progAll._instance.cursor.transform.localPosition.x - this.transform.localPosition.x;

            dy = progAll._instance.cursor.transform.localPosition.y - this.transform.localPosition.y;

            // This compares local positions, so cursor and slot must share a parent. With dx=30
            // and dy=40, dist=50, which still counts as a hit.
            dist = Mathf.Sqrt ( Mathf.Pow (dx, 2) + Mathf.Pow (dy, 2));

            if (dist<=50)
            {
                // Setting pressed to 1 consumes the press, so slots that update later in the same
                // frame see no press and do not equip too.
                progAll._instance.pressed = 1;

                progAll._instance.sfxGo(18,1,false,0);
                
            progAll._instance.uv_weapon = nb;

            progAll._instance.transitionGo(3);

                timerClose = 0.2f;

                progAll._instance.mireeBoxx.SetActive(false);

                // Levels 49 and 50 also move to level 48 on equip.
                if (progAll._instance.lvl == 49 || progAll._instance.lvl == 50)
                {
                    progAll._instance.switchLvl(48);
                }
            }
        }

        aab = false;

        if(nb==1 && progAll._instance.uv_weapon == 1 && progAll._instance.uv_weapon_1 == 2)
        {
            aab = true;
        }
        if(nb==2 && progAll._instance.uv_weapon == 2 && progAll._instance.uv_weapon_2 == 2)
        {
            aab = true;
        } 
        if(nb==3 && progAll._instance.uv_weapon == 3 && progAll._instance.uv_weapon_3 == 2)
        {
            aab = true;
        }

        if(boxxActive.activeSelf != aab)
        {
            boxxActive.SetActive(aab);
        }
        
        // timerClose is set only on a hit. About 12 frames later at 60 fps the shake and hub
        // switch run once, and the timer then stays at or below zero.
        if(timerClose>0)
        {
            timerClose-=1*Time.deltaTime;

            if(timerClose<=0)
            {
                progAll._instance.shake = 0.05f;

                progAll._instance.switchHub(9);
            }
        }
    }
}
