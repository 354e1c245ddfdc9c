/*
 * Runs the hero's melee combat in a Unity scene. The punch and kick UI buttons start coroutines
 * that play the hero's attack animation, then hit any of sixteen enemy slots that one of three
 * short raycasts has found beside the hero. Every frame, Update recasts those rays into three
 * target slots. It also turns each enemy's hit count into material changes and, on the third hit,
 * a one-time death that disables the enemy, adds one to the kill tally and schedules its
 * destruction. The tally is compared with a kill target chosen by scene index, which starts a
 * single level-complete sequence that hides the controls and stops time. Hit counts, kill flags
 * and the tally are static, so all instances share them and they keep their values across scene
 * loads until Start resets them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class heroattack : MonoBehaviour {

	/// <summary>
	/// Receives the "Fighting", "SetTar" and "Lc" messages sent with SendMessageUpwards, which
	/// reach components on this object and its parents; by default Unity logs an error when no
	/// receiver exists. It must also carry a GameDialogs component, because lvlcomplete opens the
	/// success dialog through it.
	/// </summary>
	public GameObject MainCamera;
	/// <summary>
	/// Enemy slots, matched by reference against the three ray targets. Slots 1 to 16 can take
	/// punches and kicks. A slot that is empty, or whose object has been destroyed, tests false in
	/// the coroutines' `if (EnemyN)` checks and is skipped. Each enemy needs at least three child
	/// renderers, plus a BoxCollider, CharterScript, CharacterController and an Animation with
	/// "hit", "idle" and "death" clips, for Update and the coroutines to run without errors.
	/// </summary>
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject Enemy7;
	public GameObject Enemy8;
	public GameObject Enemy9;
	public GameObject Enemy10;
	public GameObject Enemy11;
	public GameObject Enemy12;
	public GameObject Enemy13;
	public GameObject Enemy14;
	public GameObject Enemy15;
	public GameObject Enemy16;
	public GameObject Enemy17;
	public GameObject Enemy18;
	public GameObject Enemy19;
	public GameObject Enemy20;
	public GameObject Enemy21;
	/// <summary>
	/// Extra camera object that is switched on only by lvlcomplete.
	/// </summary>
	public GameObject cam4;
	/// <summary>
	/// Per-enemy hit counters, each raised by one when a punch or kick lands. Update reads them as
	/// stages: 1 and 2 recolour one child each, and 3 starts the death and then moves the counter
	/// to 5, so none of the 1, 2 or 3 cases can match again. Because they are public static, any
	/// script can read or set them.
	/// </summary>
	public static int eneCounter1 = 0;
	public static int eneCounter2 =  0;
	public static int eneCounter3 =  0;
    public static int eneCounter4 = 0;
    public static int eneCounter5 = 0;
    public static int eneCounter6 = 0;
    public static int eneCounter7 = 0;
    public static int eneCounter8 = 0;
    public static int eneCounter9 = 0;
    public static int eneCounter10 = 0;
    public static int eneCounter11 = 0;
    public static int eneCounter12 = 0;
    public static int eneCounter13 = 0;
    public static int eneCounter14 = 0;
    public static int eneCounter15 = 0;
    public static int eneCounter16 = 0;
    public static int eneCounter17 = 0;
    public static int eneCounter18 = 0;
    public static int eneCounter19 = 0;
    public static int eneCounter20 = 0;
    public static int eneCounter21 = 0;
	/// <summary>
	/// Movement control that lvlcomplete hides when the level ends.
	/// </summary>
	public GameObject joystick2;
	/// <summary>
	/// Attack buttons. A press hides both of them, and they are shown again once the started
	/// coroutine has resolved its hits.
	/// </summary>
	public GameObject punchBtn;
	public GameObject kickbtn;
	/// <summary>
	/// Current ray targets: front, right and left. Each holds the GameObject of the collider its
	/// ray touched, if that collider is tagged "Enemy"; otherwise it holds the `empty` field. The
	/// attack coroutines compare every enemy slot with these three.
	/// </summary>
	public GameObject Enemy;
	public GameObject Enemy_2;
	public GameObject Enemy_3;
	/// <summary>
	/// Filled by the three Physics.Raycast calls in Update with the nearest collider each ray
	/// touched.
	/// </summary>
	RaycastHit hit;
	RaycastHit lefthit;
	RaycastHit ritehit;
	RaycastHit backhit;
	/// <summary>
	/// Added to raycube's world position to move each ray's start point; the direction does not
	/// change with them.
	/// </summary>
	private Vector3 frontoffSets;
	private Vector3 leftoffSets;
	private Vector3 riteoffSets;
	private Vector3 backoffSets;
	/// <summary>
	/// Gives the rays their shared origin, and through TransformDirection their directions, so
	/// turning this object turns all three rays.
	/// </summary>
	public GameObject raycube;
	public TextMesh cashadd;
	
	
	private Ray ray;
	/// <summary>
	/// Public static flag set true on every punch or kick press and set false again only in Start.
	/// </summary>
	public static bool aniControl;
	/// <summary>
	/// Put into a ray slot whenever that ray finds no enemy, so the slot stops pointing at the
	/// previous target.
	/// </summary>
	GameObject empty;
	/// <summary>
	/// Animation component cached by the attack coroutines to change the playback speed of the
	/// punch and kick clips.
	/// </summary>
	Animation anim;

	/// <summary>
	/// Material given to an enemy's child renderers as it takes hits. Renderers that already have
	/// it get it again every frame while the counter stays at that stage.
	/// </summary>
	public Material theNewMaterial;
	/// <summary>
	/// Set true once, when the matching enemy dies in Update, and reset to false in Start; other
	/// scripts can read them because they are public static.
	/// </summary>
	public static bool enemykilled1;
    public static bool enemykilled2;
    public static bool enemykilled3;
    public static bool enemykilled4;
    public static bool enemykilled5;
    public static bool enemykilled6;
    public static bool enemykilled7;
    public static bool enemykilled8;
    public static bool enemykilled9;
    public static bool enemykilled10;
    public static bool enemykilled11;
    public static bool enemykilled12;
    public static bool enemykilled13;
    public static bool enemykilled14;
    public static bool enemykilled15;
    public static bool enemykilled16;
    public static bool enemykilled17;
    public static bool enemykilled18;
    public static bool enemykilled19;
    public static bool enemykilled20;
    public static bool enemykilled21;
	/// <summary>
	/// Guards that let each enemy's death sequence and kill count run at most once between two
	/// calls of Start.
	/// </summary>
	private static bool b_death1;
	private static bool b_death2;
    private static bool b_death3;
    private static bool b_death4;
    private static bool b_death5;
    private static bool b_death6;
    private static bool b_death7;
    private static bool b_death8;
    private static bool b_death9;
    private static bool b_death10;
    private static bool b_death11;
    private static bool b_death12;
    private static bool b_death13;
    private static bool b_death14;
    private static bool b_death15;
    private static bool b_death16;
    private static bool b_death17;
    private static bool b_death18;
    private static bool b_death19;
    private static bool b_death20;
    private static bool b_death21;
	private static bool comp2;
    private static bool comp3;
    private static bool comp4;
    /// <summary>
    /// Set just before lvlcomplete is started, so the completion check in Update can fire only
    /// once. The attack coroutines also read it to hold back their final "SetTar" message after the
    /// level is done.
    /// </summary>
    private static bool b_lvlComplete;
	/// <summary>
	/// Number of enemies killed since Start. Update raises it once per death, shows it in `target`
	/// and compares it with the scene's kill target.
	/// </summary>
	public static int EnemyCount;
	/// <summary>
	/// Text mesh that Update rewrites with EnemyCount on every frame.
	/// </summary>
	public  TextMesh target;
	/// <summary>
	/// A punch press plays hitsound2 and hitsound, while a kick press plays only hitsound2.
	/// hitsound3 plays for every landed hit, and blastsound in the death coroutines for enemies 17
	/// to 20.
	/// </summary>
	public AudioClip hitsound;
	public AudioClip hitsound2;
	public AudioClip hitsound3;
	public AudioClip blastsound;
	GameObject clone2;
	static bool particles;
	/// <summary>
	/// Step counters for the attack animations. punchcounter cycles from 0 to 5 and kickcounter
	/// from 0 to 4; each is raised when its animation starts and wrapped back to 0 after a 0.5
	/// second wait.
	/// </summary>
	static int punchcounter;
	static int kickcounter;
	static int jumpcounter;
	static int flycounter;
	public static int sitcounter;
    


	// Use this for initialization
	void Start () {
		// Static fields keep their values when a scene is loaded again, so every shared counter
		// and flag is reset here. The scene then begins with no hits, no kills and no completion
		// recorded.
		aniControl=false;
		sitcounter=0;
		b_lvlComplete = false;
		punchcounter=0;
		kickcounter=0;
		jumpcounter=0;
		flycounter=0;
		EnemyCount=0;
		eneCounter1 = 0;
		eneCounter2 = 0;
        eneCounter3 = 0;
        eneCounter4 = 0;
        eneCounter5 = 0;
        eneCounter6 = 0;
        eneCounter7 = 0;
        eneCounter8 = 0;
        eneCounter9 = 0;
        eneCounter10 = 0;
        eneCounter11 = 0;
        eneCounter12 = 0;
        eneCounter13 = 0;
        eneCounter14 = 0;
        eneCounter15 = 0;
        eneCounter16 = 0;
        eneCounter17 = 0;
        eneCounter18 = 0;
        eneCounter19 = 0;
        eneCounter20 = 0;
        eneCounter21 = 0;
        b_death1 = false;
		b_death2 = false;
        b_death3 = false;
        b_death4 = false;
        b_death5 = false;
        b_death6 = false;
        b_death7 =false;
        b_death8 = false;
        b_death9 = false;
        b_death10 = false;
        b_death11 = false;
        b_death12 = false;
        b_death13 = false;
        b_death14 = false;
        b_death15 = false;
        b_death16 = false;
        b_death17 = false;
        b_death18 = false;
        b_death19 = false;
        b_death20 = false;
        b_death21 = false;
        comp2 = false;
        comp3 = false;
        comp4 = false;
		enemykilled1 = false;
        enemykilled2 = false;
        enemykilled3 = false;
        enemykilled4 = false;
        enemykilled5 = false;
        enemykilled6 = false;
        enemykilled7 = false;
        enemykilled8 = false;
        enemykilled9 = false;
        enemykilled10 = false;
        enemykilled11 = false;
        enemykilled12 = false;
        enemykilled13 = false;
        enemykilled14 = false;
        enemykilled15 = false;
        enemykilled16 = false;
        enemykilled17 = false;
        enemykilled18 = false;
        enemykilled19 = false;
        enemykilled20 = false;
        enemykilled21 = false;
        // Turns on the attack script for every enemy slot. Each Enemy field from 1 to 10 must be
        // assigned in the scene, or this throws; slots 11 to 16 are turned on only when assigned.
        Enemy1.transform.GetComponent<attacking>().enabled = true;
		Enemy2.transform.GetComponent<attacking2>().enabled = true;
        Enemy3.transform.GetComponent<attacking3>().enabled = true;
        Enemy4.transform.GetComponent<attacking4>().enabled = true;
        Enemy5.transform.GetComponent<attacking5>().enabled = true;
        Enemy6.transform.GetComponent<attacking6>().enabled = true;
        Enemy7.transform.GetComponent<attacking7>().enabled = true;
        Enemy8.transform.GetComponent<attacking8>().enabled = true;
        Enemy9.transform.GetComponent<attacking9>().enabled = true;
        Enemy10.transform.GetComponent<attacking10>().enabled = true;
        if (Enemy11) Enemy11.transform.GetComponent<attacking11>().enabled = true;
        if (Enemy12) Enemy12.transform.GetComponent<attacking12>().enabled = true;
        if (Enemy13) Enemy13.transform.GetComponent<attacking13>().enabled = true;
        if (Enemy14) Enemy14.transform.GetComponent<attacking14>().enabled = true;
        if (Enemy15) Enemy15.transform.GetComponent<attacking15>().enabled = true;
        if (Enemy16) Enemy16.transform.GetComponent<attacking16>().enabled = true;
	}

	// Update is called once per frame
	void Update () {
       		// Both log lines run on every frame while this component is active.
       		print ("Total Enemy Killed "+EnemyCount);
		print ("Enemy1Life "+eneCounter1);
		// Keeps the on-screen kill count in step with EnemyCount on every frame, including the
		// frames after a death adds to it.
		target.text = EnemyCount.ToString ();

		 // Each scene build index from 3 to 12 has its own kill target; for example, scene 8
		 // completes at 10 kills and scene 12 at 15. Because the test uses >=, a count that passes
		 // the target still triggers. Setting b_lvlComplete before the coroutine starts stops
		 // later frames from starting it again. Other scene indexes have no target here, so they
		 // never complete through this method.
		 if(Application.loadedLevel == 3 &&  EnemyCount>=3 && !b_lvlComplete)
        {
			b_lvlComplete = true;
            StartCoroutine("lvlcomplete");
        }
        if (Application.loadedLevel == 4 && EnemyCount >=3 && !b_lvlComplete)
        {
			b_lvlComplete = true;
            StartCoroutine("lvlcomplete");
        }
        if (Application.loadedLevel == 5 && EnemyCount >=5 && !b_lvlComplete)
        {
			b_lvlComplete = true;
            StartCoroutine("lvlcomplete");
        }
        if (Application.loadedLevel == 6 && EnemyCount >=4 && !b_lvlComplete)
        {
			b_lvlComplete = true;
            StartCoroutine("lvlcomplete");
        }
        if (Application.loadedLevel == 7 && EnemyCount >= 7 && !b_lvlComplete)
        {
			b_lvlComplete = true;
            StartCoroutine("lvlcomplete");
        }
        if (Application.loadedLevel == 8 && EnemyCount >= 10 && !b_lvlComplete)
        {
			b_lvlComplete = true;
            StartCoroutine("lvlcomplete");
        }
         if (Application.loadedLevel == 9 && EnemyCount >= 6 && !b_lvlComplete)
        {
			b_lvlComplete = true;
            StartCoroutine("lvlcomplete");
        }
         if (Application.loadedLevel == 10 && EnemyCount >= 12 && !b_lvlComplete)
        {
			b_lvlComplete = true;
            StartCoroutine("lvlcomplete");
        }
        if (Application.loadedLevel == 11 && EnemyCount >= 7 && !b_lvlComplete)
        {
			b_lvlComplete = true;
            StartCoroutine("lvlcomplete");
        }
        if (Application.loadedLevel == 12 && EnemyCount >= 15 && !b_lvlComplete)
        {
			b_lvlComplete = true;
            StartCoroutine("lvlcomplete");
        }


     // Hit stages for Enemy1, which the later blocks repeat. Example: the first hit gives child 0
     // the new material and the second hit gives it to child 1. The third hit recolours children 0
     // to 2 and disables the BoxCollider, so the rays no longer find the enemy, along with
     // CharterScript and the CharacterController. It then plays "death", schedules destruction and
     // adds one kill.
     if (eneCounter1 == 1)
        {
            Enemy1.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter1 == 2)
        {
            Enemy1.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter1 == 3)
        {
            // The counter is moved off 3 before the guarded block, so this branch cannot match on
            // a later frame. Any further hit only pushes the counter to 6, 7 and so on, which
            // match no stage; b_death1 is a second guard.
            eneCounter1 = 5;
            if (!b_death1)
            {
                enemykilled1 = true;
                Enemy1.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy1.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy1.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy1.gameObject.GetComponent<BoxCollider>().enabled = false;
                // Disabling these components before the death animation stops the enemy's own
                // scripted movement while it falls.
                Enemy1.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy1.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy1.transform.GetComponent<Animation>().CrossFade("death");

                // The enemy is destroyed later by the coroutine, which leaves time for the death
                // cross-fade. By then the counter has left the values that touch Enemy1, so Update
                // no longer reaches the destroyed object.
                StartCoroutine("enemyDeath1");
                // A death adds exactly one kill, because b_death1 is set in the same step and
                // blocks this block from running again.
                EnemyCount += 1;
                b_death1 = true;
            }
        }

        // Same stages for Enemy21, run before the Enemy2 block. The punch and kick coroutines in
        // this class raise only counters 1 to 16, so this block acts on values given to the public
        // static eneCounter21.
        if (eneCounter21 == 1)
        {
            Enemy21.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter21 == 2)
        {
            Enemy21.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter21 == 3)
        {
            eneCounter21 = 5;
            if (!b_death21)
            {
                enemykilled21 = true;
                Enemy21.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy21.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy21.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy21.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy21.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy21.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy21.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath21");
                EnemyCount += 1;
                b_death21 = true;
            }
        }

		 // Enemy2 follows the same stages. From here to Enemy16, the blocks differ only in the
		 // enemy index and the enemyDeathN coroutine they start.
		 if (eneCounter2 == 1)
        {
            Enemy2.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter2 == 2)
        {
            Enemy2.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter2 == 3)
        {
            eneCounter2 = 5;
            if (!b_death2)
            {
                enemykilled2 = true;
                Enemy2.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy2.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy2.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy2.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy2.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy2.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy2.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath2");
                EnemyCount += 1;
                b_death2 = true;
            }
        }

		if (eneCounter3 == 1)
        {
            Enemy3.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter3 == 2)
        {
            Enemy3.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter3 == 3)
        {
            eneCounter3 = 5;
            if (!b_death3)
            {
                enemykilled3 = true;
                Enemy3.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy3.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy3.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy3.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy3.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy3.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy3.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath3");
                EnemyCount += 1;
                b_death3 = true;
            }
        }

		if (eneCounter4 == 1)
        {
            Enemy4.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter4 == 2)
        {
            Enemy4.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter4 == 3)
        {
            eneCounter4 = 5;
            if (!b_death4)
            {
                enemykilled4 = true;
                Enemy4.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy4.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy4.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy4.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy4.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy4.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy4.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath4");
                EnemyCount += 1;
                b_death4 = true;
            }
        }

		if (eneCounter5 == 1)
        {
            Enemy5.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter5 == 2)
        {
            Enemy5.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter5 == 3)
        {
            eneCounter5 = 5;
            if (!b_death5)
            {
                enemykilled5 = true;
                Enemy5.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy5.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy5.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy5.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy5.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy5.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy5.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath5");
                EnemyCount += 1;
                b_death5 = true;
            }
        }

		if (eneCounter6 == 1)
        {
            Enemy6.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter6 == 2)
        {
            Enemy6.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter6 == 3)
        {
            eneCounter6 = 5;
            if (!b_death6)
            {
                enemykilled6 = true;
                Enemy6.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy6.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy6.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy6.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy6.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy6.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy6.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath6");
                EnemyCount += 1;
                b_death6 = true;
            }
        }

		if (eneCounter7 == 1)
        {
            Enemy7.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter7 == 2)
        {
            Enemy7.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter7 == 3)
        {
            eneCounter7 = 5;
            if (!b_death7)
            {
                enemykilled7 = true;
                Enemy7.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy7.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy7.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy7.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy7.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy7.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy7.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath7");
                EnemyCount += 1;
                b_death7 = true;
            }
        }

		if (eneCounter8 == 1)
        {
            Enemy8.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter8 == 2)
        {
            Enemy8.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter8 == 3)
        {
            eneCounter8 = 5;
            if (!b_death8)
            {
                enemykilled8 = true;
                Enemy8.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy8.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy8.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy8.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy8.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy8.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy8.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath8");
                EnemyCount += 1;
                b_death8 = true;
            }
        }

		if (eneCounter9 == 1)
        {
            Enemy9.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter9 == 2)
        {
            Enemy9.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter9 == 3)
        {
            eneCounter9 = 5;
            if (!b_death9)
            {
                enemykilled9 = true;
                Enemy9.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy9.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy9.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy9.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy9.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy9.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy9.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath9");
                EnemyCount += 1;
                b_death9 = true;
            }
        }

		if (eneCounter10 == 1)
        {
            Enemy10.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter10 == 2)
        {
            Enemy10.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter10 == 3)
        {
            eneCounter10 = 5;
            if (!b_death10)
            {
                enemykilled10 = true;
                Enemy10.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy10.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy10.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy10.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy10.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy10.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy10.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath10");
                EnemyCount += 1;
                b_death10 = true;
            }
        }

		// Start turns on enemies 11 to 16 only when they are assigned, and these blocks do not
		// test the field. An unassigned slot keeps its counter at 0, though, so none of its
		// branches run and the empty field is never touched.
		if (eneCounter11 == 1)
        {
            Enemy11.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter11 == 2)
        {
            Enemy11.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter11 == 3)
        {
            eneCounter11 = 5;
            if (!b_death11)
            {
                enemykilled11 = true;
                Enemy11.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy11.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy11.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy11.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy11.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy11.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy11.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath11");
                EnemyCount += 1;
                b_death11 = true;
            }
        }

		if (eneCounter12 == 1)
        {
            Enemy12.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter12 == 2)
        {
            Enemy12.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter12 == 3)
        {
            eneCounter12 = 5;
            if (!b_death12)
            {
                enemykilled12 = true;
                Enemy12.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy12.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy12.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy12.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy12.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy12.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy12.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath12");
                EnemyCount += 1;
                b_death12 = true;
            }
        }

		if (eneCounter13 == 1)
        {
            Enemy13.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter13 == 2)
        {
            Enemy13.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter13 == 3)
        {
            eneCounter13 = 5;
            if (!b_death13)
            {
                enemykilled13 = true;
                Enemy13.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy13.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy13.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy13.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy13.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy13.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy13.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath13");
                EnemyCount += 1;
                b_death13 = true;
            }
        }

		if (eneCounter14 == 1)
        {
            Enemy14.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter14 == 2)
        {
            Enemy14.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter14 == 3)
        {
            eneCounter14 = 5;
            if (!b_death14)
            {
                enemykilled14 = true;
                Enemy14.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy14.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy14.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy14.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy14.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy14.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy14.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath14");
                EnemyCount += 1;
                b_death14 = true;
            }
        }

		if (eneCounter15 == 1)
        {
            Enemy15.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter15 == 2)
        {
            Enemy15.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter15 == 3)
        {
            eneCounter15 = 5;
            if (!b_death15)
            {
                enemykilled15 = true;
                Enemy15.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy15.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy15.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy15.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy15.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy15.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy15.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath15");
                EnemyCount += 1;
                b_death15 = true;
            }
        }

		if (eneCounter16 == 1)
        {
            Enemy16.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;

        }
        if (eneCounter16 == 2)
        {
            Enemy16.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
        }
        if (eneCounter16 == 3)
        {
            eneCounter16 = 5;
            if (!b_death16)
            {
                enemykilled16 = true;
                Enemy16.transform.GetChild(0).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy16.transform.GetChild(1).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy16.transform.GetChild(2).gameObject.GetComponent<Renderer>().material = theNewMaterial;
                Enemy16.gameObject.GetComponent<BoxCollider>().enabled = false;
                Enemy16.gameObject.GetComponent<CharterScript>().enabled = false;
				Enemy16.gameObject.GetComponent<CharacterController>().enabled = false;
                Enemy16.transform.GetComponent<Animation>().CrossFade("death");

                StartCoroutine("enemyDeath16");
                EnemyCount += 1;
                b_death16 = true;
            }
        }


		// Front ray. The direction is scaled by 0.5 so that the Debug.DrawRay line in the Scene
		// view is as long as the 0.5 unit cast distance.
		Vector3 fwd = raycube.transform.TransformDirection(Vector3.forward) * 0.5f;
		Debug.DrawRay(raycube.transform.position + new Vector3(frontoffSets.x, frontoffSets.y, frontoffSets.z), fwd, Color.red);   // Front ray
		// Raycast reports only the nearest collider within 0.5 units, so a non-enemy in front
		// hides any enemy behind it. The stored object is the collider's own GameObject, so an
		// enemy's collider must sit on the very object placed in its Enemy slot for a match.
		if (Physics.Raycast(raycube.transform.position + new Vector3(frontoffSets.x, frontoffSets.y, frontoffSets.z), fwd, out hit, 0.5f))  // Front collider
           {
				if( hit.collider.tag=="Enemy")
			{
				Enemy = hit.collider.gameObject;
				// only for enemy front
				
			}
			else
			{
				// Clearing the slot on every frame with no enemy hit keeps a target from staying
				// selected after it moves away or is destroyed.
				Enemy = empty;
			}
		}
		else
		{
			Enemy = empty;
		}
		
		// Right-hand ray, with the same length and tag rule as the front ray, writing to Enemy_2.
		Vector3 rite = raycube.transform.TransformDirection(Vector3.right) * 0.5f;
		Debug.DrawRay(raycube.transform.position + new Vector3(riteoffSets.x, riteoffSets.y,riteoffSets.z), rite, Color.red);     // side rite of ray
		if (Physics.Raycast(raycube.transform.position + new Vector3(riteoffSets.x, riteoffSets.y,riteoffSets.z), rite, out ritehit, 0.5f))  // rite side collider
           {
				if( ritehit.collider.tag=="Enemy")
			{
				Enemy_2 = ritehit.collider.gameObject;
				// only for enemy right
				
			}
			else
			{
				Enemy_2 = empty;
			}			
		}
		else
		{
			Enemy_2 = empty;
		}

		// Left-hand ray, writing to Enemy_3. No ray is cast backwards, so an enemy directly behind
		// the hero cannot be targeted until the hero turns.
		Vector3 lefts = raycube.transform.TransformDirection(Vector3.left) * 0.5f;
		Debug.DrawRay(raycube.transform.position + new Vector3(leftoffSets.x, leftoffSets.y,leftoffSets.z), lefts, Color.red);     // left ray
		if (Physics.Raycast(raycube.transform.position + new Vector3(leftoffSets.x, leftoffSets.y,leftoffSets.z), lefts, out lefthit, 0.5f))  // left collider
           {
				if( lefthit.collider.tag=="Enemy")
			{
				Enemy_3 = lefthit.collider.gameObject;
				// only for enemy left 
				
			}
			else
			{
				Enemy_3 = empty;
			}			
		}
		else
		{
			Enemy_3 = empty;
		}

		
	}


	/// <summary>
	/// Handler for the punch button. StartCoroutine runs puncing only up to its first 0.01 second
	/// wait, so the counters are still unchanged when the button checks below run. The method then
	/// returns, and the hit logic continues in the coroutine over later frames.
	/// </summary>
	public void punchButton()
	{
		aniControl = true;
		
		print ("PunchPress");

		StartCoroutine("puncing");
		// PlayOneShot plays the clip passed to it whatever the `clip` property holds, and
		// one-shots on the same AudioSource overlap, so hitsound2 and the later hitsound sound
		// together.
		GetComponent<AudioSource>().clip = hitsound2;
		GetComponent<AudioSource>().PlayOneShot(hitsound2);

		// Each chain covers the range its counter holds between attacks: 0 to 5 for punches and 0
		// to 4 for kicks. A press made with no attack in progress therefore hides both buttons,
		// and the coroutine shows them again after its hits are resolved.
		if(punchcounter == 0)
		{
			punchBtn.SetActive(false);
		}
		if(punchcounter == 1)
		{
			punchBtn.SetActive(false);
		}
		if(punchcounter == 2)
		{
			punchBtn.SetActive(false);
		}
		if(punchcounter == 3)
		{
			punchBtn.SetActive(false);
		}
		if(punchcounter == 4)
		{
			punchBtn.SetActive(false);
		}
		if(punchcounter == 5)
		{
			punchBtn.SetActive(false);
		}

        if (kickcounter == 0)
        {
            kickbtn.SetActive(false);
        }
        if (kickcounter == 1)
        {
            kickbtn.SetActive(false);
        }
        if (kickcounter == 2)
        {
            kickbtn.SetActive(false);
        }
        if (kickcounter == 3)
        {
            kickbtn.SetActive(false);
        }
        if (kickcounter == 4)
        {
            kickbtn.SetActive(false);
        }
       

        // Second one-shot for a punch, layered over hitsound2; kickButton does not play this clip.
        GetComponent<AudioSource>().clip = hitsound;
		GetComponent<AudioSource>().PlayOneShot(hitsound);
		
	}

	/// <summary>
	/// Handler for the kick button. It starts the kick coroutine, plays hitsound2 and hides both
	/// buttons using the same counter ranges as punchButton.
	/// </summary>
	public void kickButton()
	{
		aniControl = true;
		
			StartCoroutine("kicking");
		GetComponent<AudioSource>().clip = hitsound2;
		GetComponent<AudioSource>().PlayOneShot(hitsound2);
			
			print ("KickPress");

		if(punchcounter == 0)
		{
			punchBtn.SetActive(false);
		}
		if(punchcounter == 1)
		{
			punchBtn.SetActive(false);
		}
		if(punchcounter == 2)
		{
			punchBtn.SetActive(false);
		}
		if(punchcounter == 3)
		{
			punchBtn.SetActive(false);
		}
		if(punchcounter == 4)
		{
			punchBtn.SetActive(false);
		}
		if(punchcounter == 5)
		{
			punchBtn.SetActive(false);
		}
		
		if(kickcounter == 0)
		{
			kickbtn.SetActive(false);
		}
		if(kickcounter == 1)
		{
			kickbtn.SetActive(false);
		}
		if(kickcounter == 2)
		{
			kickbtn.SetActive(false);
		}
		if(kickcounter == 3)
		{
			kickbtn.SetActive(false);
		}
		if(kickcounter == 4)
		{
			kickbtn.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Punch sequence. It waits 0.01 s, starts the punch animation, lets the swing run for 0.5 s
	/// and then resolves hits, waiting 0.4 s for each enemy struck. After that it shows the buttons
	/// again, waits 0.5 s and sends "SetTar". Example: a punch that lands on two enemies sends
	/// "SetTar" about 0.01 + 0.5 + 0.8 + 0.5 = 1.81 seconds after the press.
	/// </summary>
	IEnumerator puncing()
	{

        yield return new WaitForSeconds(0.01f);
		 
		// All six branches cross-fade the same clip, so every counter value from 0 to 5 plays the
		// punch. The Animation is cached here for the speed change below.
		if(punchcounter == 0)
		{
			transform.GetComponent<Animation>().CrossFade("punch");
			anim = transform.GetComponent<Animation>();
		}
		
		if(punchcounter == 1)
		{
			transform.GetComponent<Animation>().CrossFade("punch");
			anim = transform.GetComponent<Animation>();
		}
		if(punchcounter == 2)
		{
			transform.GetComponent<Animation>().CrossFade("punch");
			anim = transform.GetComponent<Animation>();
		}
		if(punchcounter == 3)
		{
			transform.GetComponent<Animation>().CrossFade("punch");
			anim = transform.GetComponent<Animation>();
		}
		if(punchcounter == 4)
		{
			transform.GetComponent<Animation>().CrossFade("punch");
			anim = transform.GetComponent<Animation>();
		}
		if(punchcounter == 5)
		{
			transform.GetComponent<Animation>().CrossFade("punch");
			anim = transform.GetComponent<Animation>();
		}
		
		// Counts punches for the wrap below; the counter does not change which clip plays.
		punchcounter++;
		
		
			// Plays the punch state at 1.5 times normal speed. The Animation indexer finds the
			// state by name, so a clip named "punch" must exist on the hero.
			anim["punch"].speed = 1.5f;

        yield return new WaitForSeconds(0.5f);


		// Wrap-around: after the sixth punch the counter reads 6 and returns to 0 here, giving 5 →
		// 6 → 0. During the 0.5 second wait it can briefly read 6.
		if(punchcounter >= 6)
		{
			punchcounter = 0;
		}



		// Logs the counter after the wrap, so it shows the value the next punch will start from.
		print ("punchCounter"+punchcounter);

		// `if (Enemy1)` uses Unity's object test, which is false both for an empty slot and for a
		// destroyed enemy. The ray slots are read when each enemy's turn comes. Because every hit
		// waits 0.4 s while Update keeps recasting, later enemies are matched against where the
		// rays point after the earlier hits, not at the moment of the press.
		if(Enemy1 )
		{

			// An enemy touched by more than one ray still gets only one hit per attack, because
			// the three tests share one branch.
			if(Enemy ==  Enemy1 || Enemy_2 == Enemy1 || Enemy_3 == Enemy1)
			{
				// Sent once for each enemy hit, so an attack that lands on several enemies sends
				// it several times.
				MainCamera.SendMessageUpwards("Fighting");
				// Turns the hero's forward axis toward the enemy's position, height included. This
				// also turns raycube if it is a child of the hero.
				transform.LookAt(Enemy1.transform.position);
				Enemy1.transform.GetComponent<Animation>().CrossFade("hit");
				// Sets the static firstattack flag on that enemy's attacking script class; because
				// it is static, every instance of that class shares it.
				attacking.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy1.transform.GetComponent<Animation>().CrossFade("idle");
                // The counter rises only after the 0.4 s hit reaction. Update starts this hit's
                // material or death stage on its next frame; on the third landed hit, that is the
                // death.
                eneCounter1++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
		}

		// Enemies 2 to 16 repeat the same check, hit, wait and count, so each one struck adds its
		// own 0.4 s before the buttons return.
		if(Enemy2)
		{
			if(Enemy == Enemy2 || Enemy_2 == Enemy2 || Enemy_3 == Enemy2)
			{
				MainCamera.SendMessageUpwards("Fighting");
				transform.LookAt(Enemy2.transform.position);
				Enemy2.transform.GetComponent<Animation>().CrossFade("hit");
                attacking2.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy2.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter2++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
			
		}
        if (Enemy3)
        {

            if (Enemy == Enemy3 || Enemy_2 == Enemy3 || Enemy_3 == Enemy3)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy3.transform.position);
                Enemy3.transform.GetComponent<Animation>().CrossFade("hit");
                attacking3.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy3.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter3++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }


        

            if (Enemy4)
        {
            if (Enemy == Enemy4 || Enemy_2 == Enemy4 || Enemy_3 == Enemy4)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy4.transform.position);
                Enemy4.transform.GetComponent<Animation>().CrossFade("hit");
                attacking4.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy4.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter4++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }

        }
        if (Enemy5)
        {

            if (Enemy == Enemy5 || Enemy_2 == Enemy5 || Enemy_3 == Enemy5)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy5.transform.position);
                Enemy5.transform.GetComponent<Animation>().CrossFade("hit");
                attacking5.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy5.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter5++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }

        if (Enemy6)
        {
            if (Enemy == Enemy6 || Enemy_2 == Enemy6 || Enemy_3 == Enemy6)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy6.transform.position);
                Enemy6.transform.GetComponent<Animation>().CrossFade("hit");
                attacking6.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy6.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter6++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }

        }
        if (Enemy7)
        {

            if (Enemy == Enemy7 || Enemy_2 == Enemy7 || Enemy_3 == Enemy7)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy7.transform.position);
                Enemy7.transform.GetComponent<Animation>().CrossFade("hit");
                attacking7.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy7.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter7++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }


        if (Enemy8)
        {

            if (Enemy == Enemy8 || Enemy_2 == Enemy8 || Enemy_3 == Enemy8)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy8.transform.position);
                Enemy8.transform.GetComponent<Animation>().CrossFade("hit");
                attacking8.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy8.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter8++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy9)
        {

            if (Enemy == Enemy9 || Enemy_2 == Enemy9 || Enemy_3 == Enemy9)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy9.transform.position);
                Enemy9.transform.GetComponent<Animation>().CrossFade("hit");
                attacking9.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy9.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter9++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy10)
        {

            if (Enemy == Enemy10 || Enemy_2 == Enemy10 || Enemy_3 == Enemy10)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy10.transform.position);
                Enemy10.transform.GetComponent<Animation>().CrossFade("hit");
                // Enemy10's punch hit changes the animation, waits and counts like the others, but
                // sets no firstattack flag.
                yield return new WaitForSeconds(0.4f);
                Enemy10.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter10++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy11)
        {

            if (Enemy == Enemy11 || Enemy_2 == Enemy11 || Enemy_3 == Enemy11)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy11.transform.position);
                Enemy11.transform.GetComponent<Animation>().CrossFade("hit");
                attacking11.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy11.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter11++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy12)
        {

            if (Enemy == Enemy12 || Enemy_2 == Enemy12 || Enemy_3 == Enemy12)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy12.transform.position);
                Enemy12.transform.GetComponent<Animation>().CrossFade("hit");
                attacking12.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy12.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter12++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy13)
        {

            if (Enemy == Enemy13 || Enemy_2 == Enemy13 || Enemy_3 == Enemy13)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy13.transform.position);
                Enemy13.transform.GetComponent<Animation>().CrossFade("hit");
                yield return new WaitForSeconds(0.4f);
                Enemy13.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter13++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy14)
        {

            if (Enemy == Enemy14 || Enemy_2 == Enemy14 || Enemy_3 == Enemy14)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy14.transform.position);
                Enemy14.transform.GetComponent<Animation>().CrossFade("hit");
                attacking14.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy14.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter14++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy15)
        {

            if (Enemy == Enemy15 || Enemy_2 == Enemy15 || Enemy_3 == Enemy15)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy15.transform.position);
                Enemy15.transform.GetComponent<Animation>().CrossFade("hit");
                attacking15.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy15.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter15++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy16)
        {

            if (Enemy == Enemy16 || Enemy_2 == Enemy16 || Enemy_3 == Enemy16)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy16.transform.position);
                Enemy16.transform.GetComponent<Animation>().CrossFade("hit");
                attacking16.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy16.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter16++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
       
		// punchcounter is back within 0 to 5 after the wrap, so the punch button is shown here.
		// The kick button is shown when kickcounter holds its between-kicks range of 0 to 4.
		if(punchcounter == 0)
		{
			punchBtn.SetActive(true);
		}
		if(punchcounter == 1)
		{
			punchBtn.SetActive(true);
		}
		if(punchcounter == 2)
		{
			punchBtn.SetActive(true);
		}
		if(punchcounter == 3)
		{
			punchBtn.SetActive(true);
		}
		if(punchcounter == 4)
		{
			punchBtn.SetActive(true);
		}
		if(punchcounter == 5)
		{
			punchBtn.SetActive(true);
		}


		if(kickcounter == 0)
		{
			kickbtn.SetActive(true);
		}
		if(kickcounter == 1)
		{
			kickbtn.SetActive(true);
		}
		if(kickcounter == 2)
		{
			kickbtn.SetActive(true);
		}
		if(kickcounter == 3)
		{
			kickbtn.SetActive(true);
		}
		if(kickcounter == 4)
		{
			kickbtn.SetActive(true);
		}
		
		
       
	   // After a further 0.5 s the camera receives "SetTar" only if the level has not completed
	   // meanwhile. Without this check the message could follow the "Lc" message that lvlcomplete
	   // sends.
	   yield return new WaitForSeconds (0.5f);
        if(!b_lvlComplete)
        {
          MainCamera.SendMessageUpwards("SetTar");
        }
		
	}
	
	
	
	
	/// <summary>
	/// Kick sequence. It follows the same flow as puncing, with the "kick" clip, five counter
	/// values and a wrap at 5; enemies 10 and 13 recover after 0.3 s instead of 0.4 s.
	/// </summary>
	IEnumerator kicking()
	{

        yield return new WaitForSeconds(0.01f);
		 
		// All five branches cross-fade the same kick clip; the counter only tracks where the cycle
		// stands.
		if(kickcounter == 0)
		{
			transform.GetComponent<Animation>().CrossFade("kick");
			anim = transform.GetComponent<Animation>();
		}
		
		if(kickcounter == 1)
		{
			transform.GetComponent<Animation>().CrossFade("kick");
			anim = transform.GetComponent<Animation>();
		}
		if(kickcounter == 2)
		{
			transform.GetComponent<Animation>().CrossFade("kick");
			anim = transform.GetComponent<Animation>();
		}
		if(kickcounter == 3)
		{
			transform.GetComponent<Animation>().CrossFade("kick");
			anim = transform.GetComponent<Animation>();
		}
		
		
		if(kickcounter == 4)
		{
			transform.GetComponent<Animation>().CrossFade("kick");
			anim = transform.GetComponent<Animation>();
		}
		kickcounter++;
		
		
			
			// A clip named "kick" must exist on the hero for this state lookup to return a value.
			anim["kick"].speed = 1.5f;

        yield return new WaitForSeconds(0.5f);


		// Wrap-around: after the fifth kick the counter reads 5 and returns to 0 here, giving 4 →
		// 5 → 0.
		if(kickcounter >= 5)
		{
			kickcounter = 0;
		}
		// Hit resolution matches puncing: each assigned, living enemy found in a ray slot at its
		// turn is hit once, waited on and counted.
		if(Enemy1)
		{
			if(Enemy == Enemy1 || Enemy_2 == Enemy1 || Enemy_3 == Enemy1)
			{
				MainCamera.SendMessageUpwards("Fighting");
				transform.LookAt(Enemy1.transform.position);
				Enemy1.transform.GetComponent<Animation>().CrossFade("hit");
				attacking.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy1.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter1++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
		}
	
		if(Enemy2)
		{
			if(Enemy == Enemy2 || Enemy_2 == Enemy2 || Enemy_3 == Enemy2)
			{
				MainCamera.SendMessageUpwards("Fighting");
				transform.LookAt(Enemy2.transform.position);
				Enemy2.transform.GetComponent<Animation>().CrossFade("hit");
                attacking2.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy2.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter2++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }				
           
		}
        if (Enemy3)
        {
            if (Enemy == Enemy3 || Enemy_2 == Enemy3 || Enemy_3 == Enemy3)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy3.transform.position);
                Enemy3.transform.GetComponent<Animation>().CrossFade("hit");
                attacking3.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy3.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter3++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy4)
        {
            if (Enemy == Enemy4 || Enemy_2 == Enemy4 || Enemy_3 == Enemy4)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy4.transform.position);
                Enemy4.transform.GetComponent<Animation>().CrossFade("hit");
                attacking4.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy4.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter4++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy5)
        {
            if (Enemy == Enemy5 || Enemy_2 == Enemy5 || Enemy_3 == Enemy5)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy5.transform.position);
                Enemy5.transform.GetComponent<Animation>().CrossFade("hit");
                attacking5.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy5.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter5++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy6)
        {
            if (Enemy == Enemy6 || Enemy_2 == Enemy6 || Enemy_3 == Enemy6)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy6.transform.position);
                Enemy6.transform.GetComponent<Animation>().CrossFade("hit");
                attacking6.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy6.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter6++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy7)
        {
            if (Enemy == Enemy7 || Enemy_2 == Enemy7 || Enemy_3 == Enemy7)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy7.transform.position);
                Enemy7.transform.GetComponent<Animation>().CrossFade("hit");
                attacking7.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy7.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter7++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }

        if (Enemy8)
        {
            if (Enemy == Enemy8 || Enemy_2 == Enemy8 || Enemy_3 == Enemy8)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy8.transform.position);
                Enemy8.transform.GetComponent<Animation>().CrossFade("hit");
                attacking8.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy8.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter8++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy9)
        {
            if (Enemy == Enemy9 || Enemy_2 == Enemy9 || Enemy_3 == Enemy9)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy9.transform.position);
                Enemy9.transform.GetComponent<Animation>().CrossFade("hit");
                attacking9.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy9.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter9++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy10)
        {
            if (Enemy == Enemy10 || Enemy_2 == Enemy10 || Enemy_3 == Enemy10)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy10.transform.position);
                Enemy10.transform.GetComponent<Animation>().CrossFade("hit");
                // In a kick, Enemy10's hit reaction lasts 0.3 s rather than 0.4 s, which shortens
                // the whole sequence by 0.1 s when it is struck.
                yield return new WaitForSeconds(0.3f);
                Enemy10.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter10++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy11)
        {
            if (Enemy == Enemy11 || Enemy_2 == Enemy11 || Enemy_3 == Enemy11)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy11.transform.position);
                Enemy11.transform.GetComponent<Animation>().CrossFade("hit");
                attacking11.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy11.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter11++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy12)
        {
            if (Enemy == Enemy12 || Enemy_2 == Enemy12 || Enemy_3 == Enemy12)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy12.transform.position);
                Enemy12.transform.GetComponent<Animation>().CrossFade("hit");
                attacking12.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy12.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter12++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy13)
        {
            if (Enemy == Enemy13 || Enemy_2 == Enemy13 || Enemy_3 == Enemy13)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy13.transform.position);
                Enemy13.transform.GetComponent<Animation>().CrossFade("hit");
                // Enemy13 also uses the shorter 0.3 s reaction in a kick.
                yield return new WaitForSeconds(0.3f);
                Enemy13.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter13++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy14)
        {
            if (Enemy == Enemy14 || Enemy_2 == Enemy14 || Enemy_3 == Enemy14)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy14.transform.position);
                Enemy14.transform.GetComponent<Animation>().CrossFade("hit");
                attacking14.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy14.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter14++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy15)
        {
            if (Enemy == Enemy15 || Enemy_2 == Enemy15 || Enemy_3 == Enemy15)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy15.transform.position);
                Enemy15.transform.GetComponent<Animation>().CrossFade("hit");
                attacking15.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy15.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter15++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        if (Enemy16)
        {
            if (Enemy == Enemy16 || Enemy_2 == Enemy16 || Enemy_3 == Enemy16)
            {
                MainCamera.SendMessageUpwards("Fighting");
                transform.LookAt(Enemy16.transform.position);
                Enemy16.transform.GetComponent<Animation>().CrossFade("hit");
                attacking16.firstattack = true;
                yield return new WaitForSeconds(0.4f);
                Enemy16.transform.GetComponent<Animation>().CrossFade("idle");
                eneCounter16++;
                GetComponent<AudioSource>().clip = hitsound3;
                GetComponent<AudioSource>().PlayOneShot(hitsound3);
            }
        }
        // Shows the buttons again using the same counter ranges as the end of puncing; kickcounter
        // is back within 0 to 4 after the wrap above.
        if (punchcounter == 0)
		{
			punchBtn.SetActive(true);
		}
		if(punchcounter == 1)
		{
			punchBtn.SetActive(true);
		}
		if(punchcounter == 2)
		{
			punchBtn.SetActive(true);
		}
		if(punchcounter == 3)
		{
			punchBtn.SetActive(true);
		}
		if(punchcounter == 4)
		{
			punchBtn.SetActive(true);
		}
		if(punchcounter == 5)
		{
			punchBtn.SetActive(true);
		}
		
		
		if(kickcounter == 0)
		{
			kickbtn.SetActive(true);
		}
		if(kickcounter == 1)
		{
			kickbtn.SetActive(true);
		}
		if(kickcounter == 2)
		{
			kickbtn.SetActive(true);
		}
		if(kickcounter == 3)
		{
			kickbtn.SetActive(true);
		}
		if(kickcounter == 4)
		{
			kickbtn.SetActive(true);
		}

        // The same closing delay and completion check as puncing before "SetTar" is sent.
        yield return new WaitForSeconds(0.5f);
        if(!b_lvlComplete)
        {
          MainCamera.SendMessageUpwards("SetTar");
        }
		
	}
	
	/// <summary>
	/// Removes Enemy1 3.5 s after its death starts. Until then the enemy stays in the scene,
	/// without collider or movement, while "death" plays. After Destroy, Unity's object test on the
	/// field reads false, so the attack coroutines skip this slot.
	/// </summary>
	IEnumerator enemyDeath1()
	{
		// WaitForSeconds counts scaled time. Once lvlcomplete sets Time.timeScale to 0, any
		// pending removal waits for as long as time stays stopped.
		yield return new WaitForSeconds(3.5f);
		Destroy(Enemy1);
	}
	IEnumerator enemyDeath21()
	{
		// Enemy21 uses the same 3.5 second delay as Enemy1 and Enemy4.
		yield return new WaitForSeconds(3.5f);
		Destroy(Enemy21);
	}
	IEnumerator enemyDeath2()
	{
		// Enemies 2 and 3 are removed after 2.9 s, the shortest delay in this set.
		yield return new WaitForSeconds(2.9f);
		Destroy(Enemy2);
	}
    IEnumerator enemyDeath3()
    {
        yield return new WaitForSeconds(2.9f);
        Destroy(Enemy3);
    }
    IEnumerator enemyDeath4()
    {
        yield return new WaitForSeconds(3.5f);
        Destroy(Enemy4);
    }
    IEnumerator enemyDeath5()
    {
        // Enemies 5, 6 and 8 to 16 are removed after 5 s, and Enemy7 after 6 s.
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy5);
    }
    IEnumerator enemyDeath6()
    {
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy6);
    }
    IEnumerator enemyDeath7()
    {
        yield return new WaitForSeconds(6.0f);
        Destroy(Enemy7);
    }
    IEnumerator enemyDeath8()
    {
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy8);
    }
    IEnumerator enemyDeath9()
    {
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy9);
    }
    IEnumerator enemyDeath10()
    {
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy10);
    }
    IEnumerator enemyDeath11()
    {
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy11);
    }
    IEnumerator enemyDeath12()
    {
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy12);
    }
    IEnumerator enemyDeath13()
    {
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy13);
    }
    IEnumerator enemyDeath14()
    {
        yield return new WaitForSeconds(5.0f);
		Destroy(Enemy14);
    }
    IEnumerator enemyDeath15()
    {
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy15);
    }
    IEnumerator enemyDeath16()
    {
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy16);
    }
    /// <summary>
    /// Plays the blast sound 0.5 s in and removes Enemy17 6 s later, 6.5 s after the start in
    /// total. Enemies 19 and 20 use the same timing, and Enemy18 uses 0.1 s and 5 s, a 5.1 second
    /// total.
    /// </summary>
    IEnumerator enemyDeath17()
    {
        yield return new WaitForSeconds(0.5f);
        // The clip is passed to PlayOneShot directly, so the blast layers over any hit sound still
        // playing on this AudioSource.
        GetComponent<AudioSource>().clip = blastsound;
		GetComponent<AudioSource>().PlayOneShot(blastsound);
         yield return new WaitForSeconds(6.0f);
        Destroy(Enemy17);
    }
    IEnumerator enemyDeath18()
    {
        yield return new WaitForSeconds(0.1f);
         GetComponent<AudioSource>().clip = blastsound;
		GetComponent<AudioSource>().PlayOneShot(blastsound);
        yield return new WaitForSeconds(5.0f);
        Destroy(Enemy18);
    }
    IEnumerator enemyDeath19()
    {
        	yield return new WaitForSeconds(0.5f);
        GetComponent<AudioSource>().clip = blastsound;
		GetComponent<AudioSource>().PlayOneShot(blastsound);
         yield return new WaitForSeconds(6.0f);
        Destroy(Enemy19);
    }
    IEnumerator enemyDeath20()
    {
        yield return new WaitForSeconds(0.5f);
         GetComponent<AudioSource>().clip = blastsound;
		GetComponent<AudioSource>().PlayOneShot(blastsound);
        yield return new WaitForSeconds(6.0f);
		Destroy(Enemy20);
    }

	/// <summary>
	/// Level-complete sequence, started once from Update. It puts the hero in idle, switches to
	/// cam4, hides the joystick and both attack buttons, turns off the hero's RadarSystem and sends
	/// "Lc". It then waits two seconds, shows the success dialog and stops time. The hero needs a
	/// RadarSystem component and an "idle" clip for these calls.
	/// </summary>
	IEnumerator lvlcomplete()
	{
		transform.GetComponent<Animation>().CrossFade("idle");
		cam4.SetActive(true);
		joystick2.SetActive(false);
		// Hiding the attack buttons stops new punches and kicks. A coroutine already running still
		// shows them again when it finishes, unless time has been stopped first.
		punchBtn.SetActive(false);
		kickbtn.SetActive(false);
        transform.GetComponent<RadarSystem>().enabled = false;
        MainCamera.SendMessageUpwards("Lc");

        // This wait runs in scaled time, so it must come before timeScale is set to 0, or the
        // dialog would never open.
        yield return new WaitForSeconds(2f);
        MainCamera.gameObject.GetComponent<GameDialogs>().Dia_Success();
        
        // With timeScale at 0, every WaitForSeconds in this class stops advancing, including
        // unfinished attack and death coroutines. Unity keeps calling Update, so the kill text and
        // the per-enemy checks still run while the dialog is shown.
        Time.timeScale = 0;
	}
	
	
}
