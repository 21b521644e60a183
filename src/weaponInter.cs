/*
 * Mirrors progAll's weapon state on the HUD each frame. It shows only the weapon whose 1-based
 * index equals uv_weapon. It shows as many ammo icons as that weapon's ammo count and shifts
 * ammoBoxx per weapon. Animation 90 switches to part_2 when ammo is empty, or to part_1 while
 * reloading equals 1.
 */
using UnityEngine;

public class weaponInter : MonoBehaviour
{
    public GameObject[] weapons;

    public GameObject ammoBoxx;

    public GameObject[] ammo;

    private int ii,aa,bb,cc,dd;

    private string seqName;

    private bool aab;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        ii=0;

        while (ii<weapons.Length)
        {
            if(ii+1==progAll._instance.uv_weapon)
            {
                aab = true;
            }
            else
            {
                aab = false;
            }

            if(weapons[ii].activeSelf != aab)
            {
                weapons[ii].SetActive(aab);
            }

            ii++;
        }

        // If uv_weapon isn't 1 to 3, aa keeps last frame's value. That value is the weapon number
        // set below, so uv_weapon 0 leaves aa at 0.
        if(progAll._instance.uv_weapon == 1)
        {
            aa = progAll._instance.uv_ammo_1;
        }

        if(progAll._instance.uv_weapon == 2)
        {
            aa = progAll._instance.uv_ammo_2;
        }

        if(progAll._instance.uv_weapon == 3)
        {
            aa = progAll._instance.uv_ammo_3;
        }

        ii=0;

        while (ii<ammo.Length)
        {
            // With aa = 3 and six icons, indices 0 to 2 show and 3 to 5 hide.
            if(ii+1 <= aa)
            {
                aab = true;
            }
            else
            {
                aab = false;
            }

            if(ammo[ii].activeSelf != aab)
            {
                ammo[ii].SetActive(aab);
            }

            ii++;
        }

        seqName = progAll._instance.anims[90].GetComponent<GAF.Core.GAFBakedMovieClip>().currentSequence.name;

        // The seqName checks stop a sequence that is already playing from restarting. With ammo
        // left and reloading not 1, the current sequence stays.
        if(aa<=0)
        {
            if(seqName!="part_2")
            {
                progAll._instance.gafGo(90,"part_2",false,false,true);
            }
        }
        else
        {
            if(progAll._instance.reloading == 1)
            {
                if(seqName!="part_1")
                {
                    progAll._instance.gafGo(90,"part_1",true,false,true);
                }
            }
        }

        // aa now holds the weapon number, and this leftover value is what the next frame's ammo
        // step sees.
        aa = progAll._instance.uv_weapon;

        if(aa == 1)
        {
            ammoBoxx.transform.localPosition = new Vector3(0,0,0);
        }

        if(aa == 2)
        {
            ammoBoxx.transform.localPosition = new Vector3(-92,0,0);
        }

        if(aa == 3)
        {
            ammoBoxx.transform.localPosition = new Vector3(-100,0,0);
        }
    }
}
