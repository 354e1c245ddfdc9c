/*
 * Drives one enemy that chases and strikes the hero while heroattack.enemykilled15 is false. Each
 * frame Update casts a short forward ray from raycube, and a hit on another Enemy pauses the
 * chase. Otherwise Update hands movement to CharterScript when the hero is beyond 15 units, walks
 * toward the hero, or, once closer than 0.4, starts AttackOnHero. AttackOnHero repeatedly starts
 * herohit, which raises herohealth.lifecount and plays the hero's reaction, and lvlfailed calls
 * GameDialogs.Dia_Failed on mainCamera. The static fields are shared by every attacking15
 * instance, and Start resets them.
 */
using UnityEngine;
using System.Collections;

public class attacking15 : MonoBehaviour {
    public GameObject hero;
    public GameObject mainCamera;
    Animation anim;
    Animation anim2;
    /// <summary>
    /// Static, so a blocking hit seen by any attacking15 instance stops the chase of all of them
    /// until enemcheck clears it.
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
    bool b_attackChecker;
    public static bool firstattack = false;
    static int lifeCount;
    static bool b_death = false;

    public AudioClip hitsound;		//Sound of player hitting  
    public AudioClip attacksound;

    float speed = 0.5F;

    /// <summary>
    /// Static, but written just before it is read in each Update, so no value carries over between
    /// instances.
    /// </summary>
    static float distance = 0;
    /// <summary>
    /// Resets the shared static flags; because they are static, a later Start on any instance
    /// resets them for all instances.
    /// </summary>
    void Start()
    {
        b_attackChecker = false;
        lifeCount = 0;
        b_enemychecker = false;
        firstattack = false;
        b_death = false;

    }

    void Update()
    {

        if (!heroattack.enemykilled15)
        {

            // Direction is raycube's local forward in world space; the cast length comes from the
            // max distance of 1 below, not from this vector's length.
            Vector3 fwd = raycube.transform.TransformDirection(Vector3.forward * 1f);
            Debug.DrawRay(raycube.transform.position
                 + new Vector3(frontoffSets.x, frontoffSets.y, frontoffSets.z), fwd, Color.red);

            if (Physics.Raycast(raycube.transform.position
                 + new Vector3(frontoffSets.x, frontoffSets.y, frontoffSets.z), fwd, out hit, 1))
            {

                // A hit tagged Enemy marks the path as blocked; any other collider clears the flag
                // at once, and no hit leaves it as it was.
                if (hit.collider.tag == "Enemy")
                {

                    print("ok");
                     b_enemychecker = true;

                    // Every frame the ray keeps hitting starts another enemcheck, so the flag can
                    // drop 2 seconds after the first hit and is set again next frame if the
                    // blocker is still there.
                    StartCoroutine("enemcheck");
                }
                else
                {

                    b_enemychecker = false;
                }
            }


            distance = Vector3.Distance(this.transform.position, hero.transform.position);


            // Chase only when the hero is within 15 units and no other Enemy blocks the ray;
            // otherwise control falls to the else branch below.
            if (distance <= 15.0f && b_enemychecker==false)
            {

                float step = speed * Time.deltaTime;

                // While disabled, CharterScript's Update is not called, so only this script moves
                // the enemy during the chase.
                this.gameObject.GetComponent<CharterScript>().enabled = false;

                this.transform.LookAt(hero.transform.position);

               

                // Within 0.4 units the enemy stands and attacks instead of walking.
                if (distance < 0.4)
                {

                    if (!b_attackChecker)
                    {


                        // Latch so AttackOnHero starts once per approach. It is cleared when the
                        // hero leaves the 0.4 range or the chase stops.
                        b_attackChecker = true;

                        this.transform.GetComponent<Animation>().CrossFade("idle");

                        StartCoroutine("AttackOnHero");


                    }//End ac




                }//End
                else
                {


                    b_attackChecker = false;
                    this.transform.GetComponent<Animation>().CrossFade("walk");
                    // MoveTowards never passes the target; with speed 0.5 at 60 frames per second
                    // each step is about 0.0083 units.
                    this.transform.position = Vector3.MoveTowards(this.transform.position, hero.transform.position, step);


                    // Stopping both coroutines by name ends the attack sequence and any pending
                    // hit as soon as the hero steps out of reach.
                    StopCoroutine("AttackOnHero");
                    StopCoroutine("herohit");

                }//End

            }//end distance<15
            else
            {


                // Hero farther than 15 units or path blocked: movement returns to CharterScript
                // and any running attack is cancelled.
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

            // Once enemykilled15 is set, the coroutines stop and the component disables itself, so
            // Update no longer runs.
            this.gameObject.GetComponent<attacking15>().enabled = false;
         }
    }//end update()


    /// <summary>
    /// Runs up to 25 attack rounds per approach, and Update stops it whenever the hero leaves
    /// range. Each round waits 1.3 s, or 3.0 s when firstattack is set, so a full run lasts 32.5 s
    /// or 75 s.
    /// </summary>
    IEnumerator AttackOnHero()
    {
        anim2 = this.gameObject.GetComponent<Animation>();

        for (int i = 0; i < 25; i++)
        {
            print("i" + i);
            // firstattack is public static and is read again each round, so a change made
            // elsewhere alters the next delay.
            if (!firstattack)
            {
                yield return new WaitForSeconds(1.3f);
                // Sets the playback speed of this enemy's kick state to 1.5 before the punch
                // cross-fade below.
                anim2["kick"].speed = 1.5f;
                GetComponent<AudioSource>().clip = attacksound;
                GetComponent<AudioSource>().PlayOneShot(attacksound);

            }
            else
                if (firstattack)
                {
                    yield return new WaitForSeconds(3.0f);
                    GetComponent<AudioSource>().clip = attacksound;
                    GetComponent<AudioSource>().PlayOneShot(attacksound);

                }


            this.transform.GetComponent<Animation>().CrossFade("punch");

            // herohit is started without waiting; its 0.2 s delay plus at most 0.5 s reaction ends
            // before the next 1.3 s round.
            StartCoroutine("herohit");

        }//End for

    }//end AttackOnHero()

    /// <summary>
    /// Applies one hit 0.2 s after the punch. It adds one to herohealth.lifecount and, while this
    /// class's lifeCount is at most 4, plays the hero's react animation at a fifth of normal speed
    /// with the hit sound, then returns the hero to idle.
    /// </summary>
    IEnumerator herohit()
    {
        yield return new WaitForSeconds(0.2f);
        anim = hero.gameObject.GetComponent<Animation>();

        herohealth.lifecount = herohealth.lifecount + 1;

        if (lifeCount <= 4)
        {


            hero.transform.GetComponent<Animation>().CrossFade("react");
            anim["react"].speed = 0.2F;


            GetComponent<AudioSource>().clip = hitsound;
            GetComponent<AudioSource>().PlayOneShot(hitsound);
            // The reaction is held for 0.25 s when animationsControl.alarmOn is set and 0.5 s
            // otherwise.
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

        // At exactly 5 the hero plays death and lvlfailed starts; values above 5 trigger neither
        // branch.
        if (lifeCount == 5)
        {

            hero.transform.GetComponent<Animation>().CrossFade("death");

            StartCoroutine("lvlfailed");

        }

    }//end herohit()

    /// <summary>
    /// Waits 1 s after the death cross-fade, then calls Dia_Failed on mainCamera's GameDialogs.
    /// </summary>
    IEnumerator lvlfailed()
    {

        yield return new WaitForSeconds(1f);

        mainCamera.GetComponent<GameDialogs>().Dia_Failed();

    }//end lvlfailed()

    /// <summary>
    /// Clears the shared blocked flag 2 seconds after it was set, so the chase resumes unless the
    /// ray finds an Enemy again.
    /// </summary>
    IEnumerator enemcheck()
    {

        yield return new WaitForSeconds(2f);

        b_enemychecker = false;

    }//end checker


}//end class
