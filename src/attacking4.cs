/*
 * Drives one enemy that chases and strikes the hero while heroattack.enemykilled4 is false. Update
 * prints the shared blocked flag and casts a 1.5-unit forward ray from raycube, and an Enemy hit
 * pauses the chase. Otherwise the enemy walks toward a hero within 15 units and, once closer than
 * 0.9, starts AttackOnHero. Each round of that coroutine starts herohit, which raises
 * herohealth.lifecount and can start lvlfailed. Static fields are shared across all attacking4
 * instances and reset by Start.
 */
using UnityEngine;
using System.Collections;

public class attacking4 : MonoBehaviour {

    public GameObject hero;
    public GameObject mainCamera;
    Animation anim;
    /// <summary>
    /// Static, so any attacking4 instance that sees an Enemy ahead halts the chase of every
    /// instance until enemcheck clears it.
    /// </summary>
    static bool b_enemychecker;
    RaycastHit hit;
    RaycastHit lefthit;
    RaycastHit ritehit;
    RaycastHit backhit;
    Vector3 frontoffSets;
    Vector3 leftoffSets;
    Vector3 riteoffSets;
    Vector3 backoffSets;
    Ray ray;
    public GameObject raycube;
    /// <summary>
    /// Latch so AttackOnHero starts once while the hero stays within 0.9 units.
    /// </summary>
    bool b_attackChecker;
    public static bool firstattack = false;
    static int lifeCount;
    static bool b_death = false;

    public AudioClip hitsound;		//Sound of player hitting  
    public AudioClip attacksound;

    float speed = 1.0F;

    /// <summary>
    /// Static, but always written right before being read in Update, so instances don't pass values
    /// to each other.
    /// </summary>
    static float distance = 0;
    /// <summary>
    /// Resets the shared statics; any instance's Start resets them for all.
    /// </summary>
    void Start()
    {
        b_attackChecker = false;
        lifeCount = 0;
        b_enemychecker = false;
        b_death = false;
        firstattack = false;

    }

    void Update()
    {

        print("bbbbbb" + b_enemychecker);

        if (heroattack.enemykilled4==false)
        {

            Vector3 fwd = raycube.transform.TransformDirection(Vector3.forward * 0.5f);
            Debug.DrawRay(raycube.transform.position
                 + new Vector3(frontoffSets.x, frontoffSets.y, frontoffSets.z), fwd, Color.red);

            // An Enemy within 1.5 units blocks the chase, any other hit unblocks it immediately,
            // and no hit leaves the flag unchanged.
            if (Physics.Raycast(raycube.transform.position
                 + new Vector3(frontoffSets.x, frontoffSets.y, frontoffSets.z), fwd, out hit, 1.5f))
            {

                if (hit.collider.tag == "Enemy")
                {

                    print("ok");
                    b_enemychecker = true;

                    // Every frame of contact starts another enemcheck, so the flag may clear 2 s
                    // after the first hit and be set again if the blocker remains.
                    StartCoroutine("enemcheck");
                }
                else
                {

                    b_enemychecker = false;
                }
            }//end

           



            distance = Vector3.Distance(this.transform.position, hero.transform.position);



            // Both conditions must hold to chase; otherwise movement returns to CharterScript
            // below.
            if (distance <= 15.0f && b_enemychecker==false)
            {

                float step = speed * Time.deltaTime;

                // CharterScript's Update is not called while it is disabled, so only this script
                // moves the enemy.
                this.gameObject.GetComponent<CharterScript>().enabled = false;

                this.transform.LookAt(hero.transform.position);

                if (distance < 0.9f)
                {

                    if (!b_attackChecker)
                    {


                        b_attackChecker = true;

                        this.transform.GetComponent<Animation>().CrossFade("idle");

                        StartCoroutine("AttackOnHero");



                    }//End ac




                }//End
                else
                {


                    b_attackChecker = false;
                    this.transform.GetComponent<Animation>().CrossFade("walk");
                    // Speed 1.0 at 60 frames per second gives about 0.0167 units per frame;
                    // MoveTowards stops exactly at the hero.
                    this.transform.position = Vector3.MoveTowards(this.transform.position, hero.transform.position, step);


                    // Stepping out of reach cancels the attack rounds and any hit still pending.
                    StopCoroutine("AttackOnHero");
                    StopCoroutine("herohit");

                }//End

            }//end distance<15
            else
            {

                b_attackChecker = false;
                this.gameObject.GetComponent<CharterScript>().enabled = true;
                this.transform.GetComponent<Animation>().CrossFade("walk");

                StopCoroutine("AttackOnHero");
                StopCoroutine("herohit");
            }
        }
        else {
            StopCoroutine("AttackOnHero");
            StopCoroutine("herohit");
            // Once enemykilled4 is set, the coroutines stop and the component disables itself, so
            // Update stops running.
            this.gameObject.GetComponent<attacking4>().enabled = false;
                    }
    }//end update()


    /// <summary>
    /// Up to 25 rounds, each waiting 1.5 s, or 2.5 s when the shared firstattack is set, then
    /// sound, punch and a herohit. A full run lasts 37.5 s or 62.5 s.
    /// </summary>
    IEnumerator AttackOnHero()
    {


        for (int i = 0; i < 25; i++)
        {
            print("i" + i);
            if (!firstattack)
            {
                yield return new WaitForSeconds(1.5f);
                GetComponent<AudioSource>().clip = attacksound;
                GetComponent<AudioSource>().PlayOneShot(attacksound);


            }else if (firstattack)
            {
                yield return new WaitForSeconds(2.5f);
                GetComponent<AudioSource>().clip = attacksound;
                GetComponent<AudioSource>().PlayOneShot(attacksound);
            }


            this.transform.GetComponent<Animation>().CrossFade("punch");

            StartCoroutine("herohit");

        }//End for

    }//end AttackOnHero()

    /// <summary>
    /// Waits 0.2 s, then adds one to herohealth.lifecount. While this class's lifeCount is at most
    /// 4 it plays the hero's react animation at a fifth of normal speed with the hit sound, holds,
    /// then returns the hero to idle.
    /// </summary>
    IEnumerator herohit()
    {
        yield return new WaitForSeconds(0.2f);
        anim = hero.gameObject.GetComponent<Animation>();

        herohealth.lifecount= herohealth.lifecount+1;

        if (lifeCount <= 4)
        {


            hero.transform.GetComponent<Animation>().CrossFade("react");
            anim["react"].speed = 0.2F;


            GetComponent<AudioSource>().clip = hitsound;
            GetComponent<AudioSource>().PlayOneShot(hitsound);
            // The hold is 0.25 s when animationsControl.alarmOn is set and 0.5 s otherwise.
            if (animationsControl.alarmOn)
            {
                yield return new WaitForSeconds(0.25f);
            }
            else
            {
                yield return new WaitForSeconds(0.5f);
            }

            hero.transform.GetComponent<Animation>().CrossFade("idle");

        } //end if

        // Only exactly 5 plays death and starts lvlfailed; higher values match neither branch.
        if (lifeCount == 5)
        {

            hero.transform.GetComponent<Animation>().CrossFade("death");

            StartCoroutine("lvlfailed");

        }

    }//end herohit()

    /// <summary>
    /// Calls Dia_Failed on mainCamera's GameDialogs 1 s after the death cross-fade.
    /// </summary>
    IEnumerator lvlfailed()
    {

        yield return new WaitForSeconds(1f);

        mainCamera.GetComponent<GameDialogs>().Dia_Failed();

    }//end lvlfailed()

    /// <summary>
    /// Clears the shared blocked flag 2 s after a blocking hit, letting the chase resume.
    /// </summary>
    IEnumerator enemcheck()
    {

        yield return new WaitForSeconds(2f);

        b_enemychecker = false;

    }//end checker


}//end class
