/*
 * Runs one on-screen enemy: its alert countdown, its random wandering between the sizeMin and
 * sizeMax markers, its bursts of shots reported to progAll._instance.hited, its death, and the
 * choice of GAF sequence. Start registers the enemy in progAll's enemiesReset table under the next
 * enemiesResetNb and flags it there. As a result, the first Update, and any later flag of 2,
 * restores energy, the alert settings and the idle loop. All other behaviour runs only while
 * progAll._instance.pausedd is 1. State is held in small integer codes, mostly 1 for off and 2 for
 * on, and each frame's animation follows from them.
 */
using UnityEngine;
using GAF.Core;
using GAFInternal.Core;

public class enemy : MonoBehaviour
{
    /// <summary>
    /// Health on a 0–100 scale; any drop below 100 ends the alert countdown at once, and 0 or less
    /// kills the enemy.
    /// </summary>
    public float energy = 100;
    float energyMem = 100;
    /// <summary>
    /// 1 while calm and 2 once alerted; alerted enemies walk five times faster and attack.
    /// </summary>
    public float alerted = 1;
    /// <summary>
    /// Seconds counted down while seeYou is true before the enemy becomes alerted; each reset
    /// restores it from alertedTimerMem.
    /// </summary>
    [Range(0.5f, 5f)]
    public float alertedTimer = 3;
    [Range(1f, 3f)]
    public float alertedTimerMem;
    float attackTimer = 2;
    public bool seeYou = true;
    public float startMemTimer= 0.5f;

    int anim = 1;
    /// <summary>
    /// 1 when not hit. While it holds any other value, a standing enemy plays hit sequences 6–8,
    /// and the end of one sets it back to 1.
    /// </summary>
    public int hited = 1;
    int moving = 1;
    int attacking = 1;
    public int dead = 1;
    int scaleCheck = 1;
    float aa = 1;
    float bb = 1;
    float cc = 1;
    float dd = 1;
    string currentSeq = "";
    float ff = 1;
    float gg = 1;

    public GameObject[] anims;
    public GameObject sizeMin;
    public GameObject sizeMax;
    public float attackShots;
    public int dropItem;
    public bool seeYouMem;
    public int enemiesNb;
    bool animLoop;
    float currentFrame;
    /// <summary>
    /// 0 until the first Update decides: 1 means a marker is missing and the enemy never wanders, 2
    /// means place it once, 3 means wander.
    /// </summary>
    float walkCan;
    float walkTimer;
    float walkX;
    float walkY;
    float walkSpeed;
    float speedX;
    float speedY;
    float distTot;
    float distX;
    float distY;

    void Start()
    {
        gafGo(0, "part_1", true, true);
        progAll._instance.enemiesResetNb++;
        enemiesNb = progAll._instance.enemiesResetNb;
        progAll._instance.enemiesReset[enemiesNb] = 2;
        seeYouMem = seeYou;
        alertedTimerMem = alertedTimer;
        attackTimer = 2;
    }

    void Update()
    {
        // A flag of 2 replays the start state once; alerted and the walking state are kept as they
        // are.
        if (progAll._instance.enemiesReset[enemiesNb] == 2)
        {
            progAll._instance.enemiesReset[enemiesNb] = 1;
            dead = 1;
            energy = 100;
            seeYou = seeYouMem;
            alertedTimer = alertedTimerMem;
            attacking = 1;
            gafGo(0, "part_1", true, true);
            anims[0].GetComponent<GAFMovieClip>().gotoAndPlay(1);
            anim = 1;

        }
        currentFrame = anims[0].GetComponent<GAFMovieClip>().currentFrameNumber;
        if (progAll._instance.pausedd == 1)
        {
            // Any enemy's shot sets alertCooling to 4, so enemies here cut a long alert countdown
            // to 0.25–1 s and start counting even if seeYou was false.
            if (progAll._instance.alertCooling > 0)
            {
                if (alertedTimer > 1)
                {
                    alertedTimer = Random.Range(0.25f, 1f);
                }
                seeYou = true;
            }
            if (alerted == 1 && seeYou == true && alertedTimer > 0)
            {
                alertedTimer -= 1 * Time.deltaTime;
                if (energy < 100)
                {
                    alertedTimer = 0;
                }
                if (alertedTimer <= 0)
                {
                    progAll._instance.sfxGo(28, 1, false, 3);
                    alerted = 2;
                }
            }
            // Death is handled once: alerted and its timer are cleared, and a dropItem of 1 shows
            // progAll's packageBoxx.
            if (energy <= 0 && dead == 1)
            {
                dead = 2;
                alerted = 1;
                alertedTimer = 0;
                if (dropItem != 0)
                {
                    if (dropItem == 1)
                    {
                        progAll._instance.packageBoxx.SetActive(true);
                    }
                }
            }

            // Every child of the first child is expected to carry a Collider2D; dead enemies have
            // them all disabled, living ones enabled.
            int childs = transform.GetChild(0).childCount;
            if (dead != 1)
            {
                for (int i = 0; i < childs; i++)
                {
                    transform.GetChild(0).GetChild(i).GetComponent<Collider2D>().enabled = false;
                }
            }
            else
            {
                for (int i = 0; i < childs; i++)
                {
                    transform.GetChild(0).GetChild(i).GetComponent<Collider2D>().enabled = true;
                }
            }
            if (walkCan == 0)
            {
                if (sizeMin && sizeMax)
                {
                    walkCan = 2;
                }
                else
                {
                    walkCan = 1;
                }
            }

            if (energy > 0 && walkCan >= 2)
            {
                // On the first walking frame the enemy is placed at a random point derived from
                // the two markers' positions, and that point becomes its first walk target.
                if (walkCan == 2)
                {
                    walkCan = 3;
                    scaleCheck = 2;
                    aa = sizeMin.transform.localPosition.x;
                    bb = sizeMax.transform.localPosition.x;
                    cc = sizeMin.transform.localPosition.y;
                    dd = sizeMax.transform.localPosition.y;
                    transform.localPosition = new Vector2(Random.Range(0, Mathf.Abs(aa - bb)) + aa, Random.Range(0, Mathf.Abs(cc - dd)) + dd);
                    walkX = transform.localPosition.x;
                    walkY = transform.localPosition.y;
                    gafGo(0, "part_" + anim, true, true);
                }
                moving = 1;
                if (energy > 0)
                {
                    distX = walkX - transform.localPosition.x;
                    distY = walkY - transform.localPosition.y;
                    distTot = Mathf.Abs(distX) + Mathf.Abs(distY);
                    // The enemy moves only while farther than 1.25 steps from its target; the test
                    // uses the previous frame's walkSpeed, which starts at 0.
                    if (Mathf.Sqrt(Mathf.Pow(distX, 2) + Mathf.Pow(distY, 2)) > walkSpeed * 1.25f)
                    {
                        moving = 2;
                        scaleCheck = 2;
                        walkSpeed = transform.localScale.y * 10;
                        if (alerted == 2)
                        {
                            walkSpeed *= 5;
                        }
                        // Dividing by the sum of the axis distances makes |speedX| + |speedY|
                        // equal walkSpeed per frame, not per second. For example, dx 30, dy -10
                        // and scale 0.4 give walkSpeed 4, speedX 3 and speedY -1.
                        speedX = distX * walkSpeed / distTot;
                        speedY = distY * walkSpeed / distTot;
                    }
                    else
                    {
                        speedX = 0;
                        speedY = 0;
                        // walkTimer starts at 0, so the first arrival picks a new target at once;
                        // later arrivals wait 2–3 s.
                        if (walkTimer > 0)
                        {
                            walkTimer -= 1 * Time.deltaTime;
                        }
                        else
                        {
                            walkTimer = Random.Range(2f, 3f);
                            aa = sizeMin.transform.localPosition.x;
                            bb = sizeMax.transform.localPosition.x;
                            cc = sizeMin.transform.localPosition.y;
                            dd = sizeMax.transform.localPosition.y;
                            walkX = Random.Range(0, Mathf.Abs(aa - bb)) + aa;
                            walkY = Random.Range(0, Mathf.Abs(cc - dd)) + dd;
                        }
                    }
                    transform.localPosition += new Vector3(speedX, speedY, 0);
                }
            }
            // Scale follows height between the markers: sizeMin at y 0 with scale 0.5 and sizeMax
            // at y 100 with scale 1 give scale 0.7 at y 40. A moving enemy faces the sign of
            // speedX; a freshly placed one faces a random side.
            if (scaleCheck == 2)
            {
                scaleCheck = 1;
                aa = sizeMax.transform.localScale.y - sizeMin.transform.localScale.y;
                bb = Mathf.Abs(transform.localPosition.y - sizeMin.transform.localPosition.y) * 100 / Mathf.Abs(sizeMax.transform.localPosition.y - sizeMin.transform.localPosition.y);
                cc = bb * aa / 100 + sizeMin.transform.localScale.y;
                if (Random.Range(0, 100) <= 50)
                {
                    dd = 1;
                }
                else
                {
                    dd = -1;
                }
                if (moving == 2)
                {
                    if (speedX > 0)
                    {
                        dd = 1;
                    }
                    else
                    {
                        dd = -1;
                    }
                }
                transform.localScale = new Vector2(cc * dd, cc);
            }
            aa = transform.localPosition.z;
            // Depth follows scale: scale 0.7 gives z -3.5, so larger enemies get the more negative
            // z.
            bb = 0 - (transform.localScale.y * 5);
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, bb);
            if (energy > 0 && alerted == 2 && attackTimer > 0)
            {
                attackTimer -= 1 * Time.deltaTime;
                if (attackTimer <= 0)
                {
                    // A burst starts with a 0.1 s wait that sets 1–3 shots. Shots then follow 0.33
                    // s apart, and the last one schedules the next burst 2, 3, 4 or 5 s later.
                    if (attackShots <= 0)
                    {
                        attackTimer = 0.1f;
                        attackShots = Mathf.Round(Random.Range(1f, 3f));
                    }
                    else
                    {
                        attackShots -= 1;
                        gafGo(0, "part_1", true);
                        attacking = 2;
                        if (attackShots <= 0)
                        {
                            attackTimer = Mathf.Round(Random.Range(2f, 5f));
                        }
                        else
                        {
                            attackTimer = 0.33f;
                        }
                        progAll._instance.alertCooling = 4;
                        progAll._instance.sfxGo(21, 1, false, 0);
                        // Random.Range(1, 5) returns an integer from 1 to 4, so the amount sent to
                        // hited is 6.27–7.26, scaled by 0.65 on lvl 28. bb shrinks with distance
                        // from x 0 and cc is -0.05 × x; for example, x 200 gives 200 and -10.
                        aa = (Random.Range(1, 5) + 18) * (0.33f);
                        if (progAll._instance.lvl == 28)
                        {
                            aa *= 0.65f;
                        }
                        bb = 300 - (Mathf.Abs(transform.localPosition.x) * 0.5f);
                        cc = transform.localPosition.x * -0.05f;
                        progAll._instance.hited(aa, transform.localPosition.x, bb, cc);
                        // An integer from 0 to 99 that is at most 15 plays the extra sound on 16
                        // shots in 100.
                        aa = Random.Range(0, 100);
                        if (aa <= 15)
                        {
                            progAll._instance.sfxGo(118, 1, false, 3);
                        }
                    }
                }
            }
            if (dead == 1)
            {
                // Any change in energy while alive starts a random hit sequence, part_6 to part_8.
                if (energyMem != energy)
                {
                    energyMem = energy;
                    gafGo(0, "part_" + Mathf.Round(Random.Range(0f, 2f) + 6));
                }
            }
            if (dead == 1)
            {
                progAll._instance.menace += 1;
            }
            // Standing: 1 when calm, 4 when alerted, 5 after a shot, 6–8 while hit. Walking: 2
            // when calm, 3 when alerted. Dead: 9–11. A hit or death pick is kept while it is
            // already in range, so it isn't rerolled every frame.
            if (energy > 0)
            {
                if (moving == 1)
                {
                    if (hited == 1)
                    {
                        if (attacking == 1)
                        {
                            if (alerted == 1)
                            {
                                anim = 1;
                            }
                            else
                            {
                                anim = 4;
                            }
                        }
                        else
                        {
                            anim = 5;
                        }
                    }
                    else if (anim < 6 || anim > 8)
                    {
                        anim = Random.Range(0, 3) + 6;
                    }
                }
                else
                {
                    if (alerted == 1)
                    {
                        anim = 2;
                    }
                    else
                    {
                        anim = 3;
                    }
                }
            }
            else
            {
                if (anim < 9 || anim > 11)
                {
                    anim = Random.Range(0, 3) + 9;
                }
            }
            // Only sequences 1–3 loop; the rest play once so that their last frame can end the
            // attack or hit state below.
            animLoop = false;
            if (anim == 1)
            {
                animLoop = true;
            }
            if (anim == 2)
            {
                animLoop = true;
            }
            if (anim == 3)
            {
                animLoop = true;
            }
            currentSeq = anims[0].GetComponent<GAFMovieClip>().currentSequence.name;
            if (currentSeq != "part_" + anim)
            {
                gafGo(0, "part_" + anim, true, animLoop);
            }
            if (anims[0].GetComponent<GAFMovieClip>().currentFrameNumber == anims[0].GetComponent<GAFMovieClip>().currentSequence.endFrame)
            {
                if (anim == 5)
                {
                    attacking = 1;
                }
                if (anim == 6)
                {
                    hited = 1;
                }
                if (anim == 7)
                {
                    hited = 1;
                }
                if (anim == 8)
                {
                    hited = 1;
                }
            }
        }
    }

    /// <summary>
    /// Switches clip nb of anims to a named sequence, optionally starting it, and either loops it
    /// or plays it once.
    /// </summary>
    public void gafGo(int nb, string seq, bool playAuto = true, bool loop = false)
    {
        anims[nb].GetComponent<GAFMovieClip>().setSequence(seq, playAuto);
        if (loop == true)
        {
            anims[nb].GetComponent<GAFMovieClip>().setAnimationWrapMode(GAFWrapMode.Loop);
        }
        else
        {
            anims[nb].GetComponent<GAFMovieClip>().setAnimationWrapMode(GAFWrapMode.Once);
        }
    }
}
