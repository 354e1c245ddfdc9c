/*
 * Fires a shot on request and applies hit damage on contact. When the public static isBulletFired
 * flag is true, Update spawns a muzzle effect and a Missile copy at bulletPos, then moves that
 * copy forward each frame and schedules its removal. OnCollisionEnter matches an Enemy-tagged
 * collider by exact name against forty branches, each with its own static hit counter. Some names
 * die on the first hit; the rest recolor two child meshes on hits one and two and die on the
 * third. Kills raise playerhealth.Enemycounter, some also raise SequenceController flags, and
 * Dog-tagged hits have a separate one-hit death.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Update needs an AudioSource on this same object for the shot sound. OnCollisionEnter only runs
/// if this object has a collider and at least one of the two touching bodies has a non-kinematic
/// Rigidbody, as Unity physics requires.
/// </summary>
public class fireController : MonoBehaviour {
	/// <summary>
	/// Hit counters, one per enemy name and offset by one: enemyLifeCount serves "Enemy 1",
	/// enemyLifeCount1 serves "Enemy 2", and so on up to enemyLifeCount39 for "Enemy 40". Being
	/// static, each is shared by every fireController instance and by every object carrying that
	/// name, so hits from different shooters, or on two objects with the same name, add up on one
	/// counter.
	/// </summary>
	public static int enemyLifeCount = 0;
	public static int enemyLifeCount1 = 0;
	public static int enemyLifeCount2 = 0;
	public static int enemyLifeCount3 = 0;
	public static int enemyLifeCount4 = 0;
	public static int enemyLifeCount5 = 0;
	public static int enemyLifeCount6 = 0;
	public static int enemyLifeCount7 = 0;
	public static int enemyLifeCount8 = 0;
	public static int enemyLifeCount9 = 0;
	public static int enemyLifeCount10 = 0;
	public static int enemyLifeCount11 = 0;
	public static int enemyLifeCount12 = 0;
	public static int enemyLifeCount13 = 0;
	public static int enemyLifeCount14 = 0;
	public static int enemyLifeCount15 = 0;
	public static int enemyLifeCount16 = 0;
	public static int enemyLifeCount17 = 0;
	public static int enemyLifeCount18 = 0;
	public static int enemyLifeCount19 = 0;
	public static int enemyLifeCount20 = 0;
	public static int enemyLifeCount21 = 0;
	public static int enemyLifeCount22 = 0;
	public static int enemyLifeCount23 = 0;
	public static int enemyLifeCount24 = 0;
	public static int enemyLifeCount25 = 0;
	public static int enemyLifeCount26 = 0;
	public static int enemyLifeCount27 = 0;
	public static int enemyLifeCount28 = 0;
	public static int enemyLifeCount29 = 0;
	public static int enemyLifeCount30 = 0;
	public static int enemyLifeCount31 = 0;
	public static int enemyLifeCount32 = 0;
	public static int enemyLifeCount33 = 0;
	public static int enemyLifeCount34 = 0;
	public static int enemyLifeCount35 = 0;
	public static int enemyLifeCount36 = 0;
	public static int enemyLifeCount37 = 0;
	public static int enemyLifeCount38 = 0;
	public static int enemyLifeCount39 = 0;
	public static int enemyLifeCount40 = 0;
	/// <summary>
	/// Hit counter for any Dog-tagged collider. It is static and shared by all dogs; a hit takes it
	/// from 0 to 1 and it is reset to 0 inside the same call.
	/// </summary>
	public static int DogCounter=0;
	/// <summary>
	/// Material put on an enemy's damage mesh when a non-lethal hit lands, giving each damage stage
	/// its visible change.
	/// </summary>
	public Material newMaterial;
	/// <summary>
	/// Static fire request that Update reads and clears. One true value produces one shot on the
	/// next frame, and setting it true again before that frame still yields only a single shot.
	/// </summary>
	public static bool isBulletFired=false;
	public static GameObject deadEnemy;
	/// <summary>
	/// Static reference to the enemy that last took a non-lethal hit. It is assigned together with
	/// isReacting and never cleared in this class, so once that enemy is destroyed it compares
	/// false under Unity's null check.
	/// </summary>
	public static GameObject obj;
	/// <summary>
	/// Holds the most recently spawned Missile copy, and Update moves only this one. Firing again
	/// hands movement to the new copy; the older one stops where it is and still goes at its
	/// already scheduled removal.
	/// </summary>
	public GameObject bullet;
	/// <summary>
	/// Prefab cloned once per shot.
	/// </summary>
	public GameObject Missile;
	/// <summary>
	/// Holds the latest impact effect copy; effect is the prefab spawned at this object's position
	/// on collisions handled below.
	/// </summary>
	public GameObject chunks;
	public GameObject effect;
	/// <summary>
	/// Receives each muzzle effect copy that Update creates from the effect2 prefab; this class
	/// never destroys those copies.
	/// </summary>
	public GameObject chunks2;
	public GameObject effect2;
	public GameObject chunks3;
	public GameObject effect3;
	public GameObject ene1;
	public GameObject ene2;
	public GameObject ene3;
	public GameObject ene4;
	public GameObject ene5;
	public GameObject ene6;
	public GameObject ene7;
	public GameObject ene8;
	public GameObject ene9;
	public GameObject ene10;
	public GameObject ene11;
	public GameObject ene12;
	public GameObject ene13;
	public GameObject ene14;
	public GameObject ene15;
	public GameObject ene16;
	public GameObject ene17;
	public GameObject ene18;
	public GameObject ene19;
	public GameObject ene20;
	public GameObject ene21;
	public GameObject ene22;
	public GameObject ene23;
	public GameObject ene24;
	public GameObject ene25;
	public GameObject ene26;
	public GameObject ene27;
	public GameObject ene28;
	public GameObject ene29;
	public GameObject ene30;
	public GameObject ene31;
	public GameObject ene32;
	public GameObject ene33;
	public GameObject ene34;
	public GameObject ene35;
	public GameObject ene36;
	public GameObject ene37;
	public GameObject ene38;
	public GameObject ene39;
	public GameObject ene40;
	/// <summary>
	/// Explosion prefab spawned at a dying multi-hit enemy; one-hit enemies and dogs don't spawn
	/// it.
	/// </summary>
	public GameObject blast; 
	public GameObject blastpos1;
	public GameObject blastpos2;
	public GameObject blastpos3;
	public GameObject blastpos4;
	public GameObject blastpos5;
	public GameObject blastpos6;
	public GameObject blastpos7;
	public GameObject blastpos8;
	public GameObject blastpos9;
	public GameObject blastpos10;
	public GameObject blastpos11;
	public GameObject blastpos12;
	public GameObject blastpos13;
	public GameObject blastpos14;
	public GameObject blastpos15;
	public GameObject blastpos16;
	public GameObject blastpos17;
	public GameObject blastpos18;
	public GameObject blastpos19;
	public GameObject blastpos20;
	public GameObject blastpos21;
	public GameObject blastpos22;
	public GameObject blastpos23;
	public GameObject blastpos24;
	public GameObject blastpos25;
	public GameObject blastpos26;
	public GameObject blastpos27;
	public GameObject blastpos28;
	public GameObject blastpos29;
	public GameObject blastpos30;
	public GameObject blastpos31;
	public GameObject blastpos32;
	public GameObject blastpos33;
	public GameObject blastpos34;
	public GameObject blastpos35;
	public GameObject blastpos36;
	public GameObject blastpos37;
	public GameObject blastpos38;
	public GameObject blastpos39;
	public GameObject blastpos40;
	/// <summary>
	/// Keeps only the latest explosion copy, because each kill overwrites it.
	/// </summary>
	public GameObject blastclone;
	/// <summary>
	/// Position and rotation given to each new Missile copy.
	/// </summary>
	public Transform bulletPos;
	/// <summary>
	/// Played through this object's own AudioSource once per shot.
	/// </summary>
	public AudioClip shotSound;
	/// <summary>
	/// Played through the dying enemy's own AudioSource, so the enemy needs that component.
	/// </summary>
	public AudioClip deadSound;
    /// <summary>
    /// Static signal raised whenever a hit swaps an enemy's material. In this class it is only set
    /// true in OnCollisionEnter and false in Start.
    /// </summary>
    public static bool isReacting;

    /// <summary>
    /// Clears the shared isReacting flag when this component starts, since a static field keeps its
    /// value across instances and scene loads.
    /// </summary>
    void Start(){
        isReacting = false;
    }

    /// <summary>
    /// Runs once per frame: first the pending shot, then movement of the tracked copy. Because of
    /// that order, a copy spawned this frame is already moved and gets its removal scheduled in the
    /// same frame.
    /// </summary>
    void Update(){
        // Logs the fire flag and the first enemy counter every frame.
        print("isBulletFired = " +isBulletFired);
        print("enemyLifeCount " + enemyLifeCount);
	    // Handles a pending shot: the effect, the sound and the projectile are all created in this
	    // frame.
	    if(isBulletFired){
		// The muzzle effect is placed at this object's transform, not at bulletPos.
		chunks2 = Instantiate(effect2, transform.position, transform.rotation);
		// PlayOneShot lets overlapping shots layer instead of cutting each other off.
		GetComponent<AudioSource>().PlayOneShot(shotSound);
		// Overwrites bullet, so from here on only the new copy is moved.
		bullet = Instantiate(Missile, bulletPos.position, bulletPos.rotation);
		// Cleared only after spawning, so one request yields exactly one shot.
		isBulletFired = false;
	}
	// Runs every frame while the tracked copy exists. Unity's bool conversion turns false once
	// Destroy has removed it, so this block stops by itself.
	if(bullet){
		// Moves 7 units per frame along the copy's own forward axis, because Translate defaults to
		// local space. The step isn't scaled by frame time, so at 60 frames per second the copy
		// covers 420 units a second.
		bullet.transform.Translate(Vector3.forward * 7);
		// This is called again every frame, but the call made in the spawn frame falls due first.
		// The copy is therefore gone about one second after firing, roughly 60 frames or 420 units
		// at 60 frames per second.
		Destroy(bullet, 1.0f);
	}
    }

	/// <summary>
	/// Runs when this object's collider starts touching another. The Enemy branch and the Dog test
	/// below are independent, and the Dog test's else branch also runs for Enemy hits.
	/// </summary>
	void OnCollisionEnter(Collision col){
	// Objects retagged "done" by a kill below fail this test, so their later contacts are ignored
	// during the Destroy delay.
	if(col.collider.tag == "Enemy"){
		print("Enemy is fired......!");
    		// Impact effect for every Enemy hit. This copy is not destroyed here, unlike the one
    		// spawned in the closing else branch.
    		chunks = Instantiate(effect, transform.position, transform.rotation);
		//Enemy 1;
		if(col.collider.name == "Enemy 1"){
		// The counter is raised before any stage test, so its value after this line is the hit
		// number: 1, 2 or 3.
		enemyLifeCount += 1;
		if(enemyLifeCount == 1){
		    // Relies on Unity's bool conversion of the child object; when that is false the
		    // counter moves to 2, so the stage-two test just below runs in this same hit. GetChild
		    // throws if the index is missing, so the hit object must have at least seven children
		    // and child 6 at least two.
		    if(col.transform.GetChild(6).transform.GetChild(0).gameObject){
			// Publishes the hit enemy and raises isReacting for any script that reads these
			// statics.
			obj = col.gameObject;
			isReacting = true;
			// Replaces the whole material of the first damage mesh with newMaterial.
			col.transform.GetChild(6).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    }else
			enemyLifeCount = 2;
		}
		// Stage two runs on the second hit, or in the same call when stage one's check failed. A
		// failed check here moves the counter to 3, so the kill runs at once.
		if(enemyLifeCount == 2){	
		    if(col.transform.GetChild(6).transform.GetChild(1).gameObject){
			obj = col.gameObject;
			isReacting = true; 
			col.transform.GetChild(6).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    }else
			enemyLifeCount = 3;
		}
		// The kill runs on the third hit, or sooner when both damage-mesh checks fail.
		if(enemyLifeCount == 3){
		    // Retagging keeps later contacts out of the Enemy branch during the 3-second delay
		    // before removal.
		    col.gameObject.tag = "done";
		    // Adds one kill to the shared enemy total in playerhealth. The counter reset keeps
		    // that to once per three-hit sequence.
		    playerhealth.Enemycounter += 1;
		    // Only the Enemy 1, Enemy 4 and Enemy 10 branches raise a SequenceController flag,
		    // each its own field.
		    SequenceController.newchk1 = true;
		    // Hides the holder together with both recolored damage meshes.
		    col.transform.GetChild(6).gameObject.SetActive(false);
		    col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
		    // Disables the enemy's own behaviour scripts. The gun script type differs per branch
		    // (here gunparticles), so each branch names its own, and the hit object must carry
		    // that exact type or this line throws.
		    col.gameObject.GetComponent<charterscript2>().enabled = false;
		    col.gameObject.GetComponent<charterstop>().enabled = false;
		    col.gameObject.GetComponent<gunparticles>().enabled = false;
		    // With the BoxCollider off, that box registers no further contacts.
		    col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    // Only Enemy 1 and Enemy 2 play the death clip on child 5; the other multi-hit
		    // branches play no death clip.
		    col.gameObject.transform.GetChild(5).GetComponent<Animation>().Play("death");
		    // The explosion copy takes the hit collider's position and rotation.
		    blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    // Removal is delayed 3 seconds, so the sound, the death clip and the explosion start
		    // while the object is still present.
		    Destroy(col.gameObject, 3f);
		    // Here the reset comes last, while the other branches reset at the start of their
		    // kill. Either way the static counter is back at 0 for the next object with this name.
		    enemyLifeCount = 0;
		}
		}
		// Enemy2
		if(col.collider.name == "Enemy 2"){
		// Shared static counter for every object named "Enemy 2". For example, two such objects
		// hit once each leave it at 2, so the next hit on either one kills it.
		enemyLifeCount1 += 1;
		if(enemyLifeCount1 == 1){
		    // Same bool check as in Enemy 1; if it fails, the counter jumps to 2 and stage two
		    // runs in this hit.
		    if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			obj = col.gameObject;
			isReacting = true;
			col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    }else
			enemyLifeCount1 = 2;
		}
		// Second stage: recolors child 1 of child 2, or jumps straight to the kill if that check
		// fails.
		if(enemyLifeCount1 == 2){
		    if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			obj = col.gameObject;
			isReacting = true;
			col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    }else
			enemyLifeCount1 = 3;
		}
		// The kill step; nothing below reads the counter, so resetting it first doesn't change the
		// outcome.
		if(enemyLifeCount1 == 3){
		    enemyLifeCount1 = 0;
		    col.gameObject.tag = "done";
		    playerhealth.Enemycounter += 1;
		    // Hides child 2, the holder whose two meshes the earlier stages recolored.
		    col.transform.GetChild(2).gameObject.SetActive(false);
		    col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
		    col.gameObject.GetComponent<charterscript2>().enabled = false;
		    col.gameObject.GetComponent<charterstop>().enabled = false;
		    col.gameObject.GetComponent<gunparticles1>().enabled = false;
		    // The death clip starts before the BoxCollider goes off; both happen in this one call,
		    // so the order has no visible effect.
		    col.gameObject.transform.GetChild(5).GetComponent<Animation>().Play("death");
		    col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    Destroy(col.gameObject, 3f);
		}
		}
		// Enemy3
		if(col.collider.name == "Enemy 3"){
		enemyLifeCount2 += 1;
		if(enemyLifeCount2 == 1){
		    if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			obj = col.gameObject;
			isReacting = true;
			col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    }else
			enemyLifeCount2 = 2;
		}
		if(enemyLifeCount2 == 2){
		    if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			obj = col.gameObject;
			isReacting = true;
			col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    }else
			enemyLifeCount2 = 3;
		}
		// Reached on the third hit, or sooner when the mesh checks fail; the counter is reset on
		// the next line but one.
		if(enemyLifeCount2 == 3){
		    playerhealth.Enemycounter += 1;
		    enemyLifeCount2 = 0;
		    col.transform.GetChild(2).gameObject.SetActive(false);
		    col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
		    col.gameObject.GetComponent<charterscript2>().enabled = false;
		    col.gameObject.GetComponent<charterstop>().enabled = false;
		    col.gameObject.GetComponent<gunparticles2>().enabled = false;
		    col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    // The 1-second delay is shorter than the 3 seconds used by branches that play a death
		    // clip.
		    Destroy(col.gameObject, 1f);
		}
		}
        	//Enemy4;
		if(col.collider.name == "Enemy 4"){
		    enemyLifeCount3 += 1;
		    if(enemyLifeCount3 == 1){
			if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
			}else
			    enemyLifeCount3 = 2;
		    }
		    if(enemyLifeCount3 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
			}else
			    enemyLifeCount3 = 3;
		    }
		    // The kill plays the sound before hiding the holder; both happen in this one call, so
		    // the order doesn't matter.
		    if(enemyLifeCount3 == 3){
			enemyLifeCount3 = 0;
			playerhealth.Enemycounter += 1;
			SequenceController.newchk4 = true;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles3>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		// Enemy5;
		if(col.collider.name == "Enemy 5"){
		    // After the reset below, this can only ever produce 1, so every hit on this name is
		    // lethal.
		    enemyLifeCount4 += 1;
		    if(enemyLifeCount4 == 1){
			// CrossFade blends from the clip that is playing into death instead of cutting to it;
			// the root object needs an Animation with a clip named death.
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles4>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			// distanceMeter is disabled only in the one-hit branches.
			col.gameObject.GetComponent<distanceMeter>().enabled = false;
			// Counts the kill in the same shared total that the multi-hit branches use.
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			// Resets the static counter for the next object with this name.
			enemyLifeCount4 = 0;
			// Removed after 3 seconds, leaving the cross-fade and the sound running meanwhile.
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy6;
		if(col.collider.name == "Enemy 6"){
		    enemyLifeCount5 += 1;
		    if(enemyLifeCount5 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles5>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount5 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
	 	//Enemy7;
		if(col.collider.name == "Enemy 7"){
		    enemyLifeCount6 += 1;
		    if(enemyLifeCount6 == 1){
			// Only Enemy 7 and Enemy 8 log the hit name before dying.
			print("Hit with " + col.collider.name);
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles6>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount6 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy8;
		if(col.collider.name == "Enemy 8"){
		    enemyLifeCount7 += 1;
		    if(enemyLifeCount7 == 1){
			print("Hit with " + col.collider.name);
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles7>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount7 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy9;
		if(col.collider.name == "Enemy 9"){
		    enemyLifeCount8 += 1;
		    if(enemyLifeCount8 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		        }else
			    enemyLifeCount8 = 2;
		    }
		    if(enemyLifeCount8 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		        }else
			    enemyLifeCount8 = 3;
		    }
		    // After the third hit the counter resets to 0 before anything else in the kill.
		    if(enemyLifeCount8 == 3){
			enemyLifeCount8 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles8>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
	        }
		//Enemy10;
		if(col.collider.name == "Enemy 10"){
		    enemyLifeCount9 += 1;
		    if(enemyLifeCount9 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount9 = 2;
		    }
		    if(enemyLifeCount9 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount9 = 3;
		    }
		    if(enemyLifeCount9 == 3){
			enemyLifeCount9 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			// SequenceController.newchk10 is raised only here, the one flag field set from this
			// branch.
			SequenceController.newchk10 = true;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles9>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy11;
		if(col.collider.name == "Enemy 11"){
		    enemyLifeCount10 += 1;
		    if(enemyLifeCount10 == 1){
		    	// The child 6 checks need at least seven children on the hit object; GetChild
		    	// throws otherwise.
		    	if(col.transform.GetChild(6).transform.GetChild(0).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(6).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount10 = 2;
		    }
		    if(enemyLifeCount10 == 2){
		    	if(col.transform.GetChild(6).transform.GetChild(1).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(6).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount10 = 3;
		    }
		    if(enemyLifeCount10 == 3){
			enemyLifeCount10 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			// Hides child 6, the same holder whose meshes the two damage stages recolored.
			col.transform.GetChild(6).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		        col.gameObject.GetComponent<charterstop>().enabled = false;
		        col.gameObject.GetComponent<gunparticles10>().enabled = false;
		        col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy12;
		if(col.collider.name == "Enemy 12"){
		    enemyLifeCount11 += 1;
		    if(enemyLifeCount11 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount11 = 2;
		    }
		    if(enemyLifeCount11 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount11 = 3;
		    }
		    if(enemyLifeCount11 == 3){
			enemyLifeCount11 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		        col.gameObject.GetComponent<charterstop>().enabled = false;
		        col.gameObject.GetComponent<gunparticles11>().enabled = false;
		        col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy13;
		if(col.collider.name == "Enemy 13"){
		    enemyLifeCount12 += 1;
		    if(enemyLifeCount12 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount12 = 2;
		    }
		    if(enemyLifeCount12 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount12 = 3;
		    }
		    if(enemyLifeCount12 == 3){
			enemyLifeCount12 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		        col.gameObject.GetComponent<charterstop>().enabled = false;
		        col.gameObject.GetComponent<gunparticles12>().enabled = false;
		        col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy14;
		if(col.collider.name == "Enemy 14"){
		    enemyLifeCount13 += 1;
		    if(enemyLifeCount13 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount13 = 2;
		    }
		    if(enemyLifeCount13 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount13 = 3;
		    }
		    if(enemyLifeCount13 == 3){
			enemyLifeCount13 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			// The sound plays before the holder is hidden; within one call the order has no
			// visible effect.
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		        col.gameObject.GetComponent<charterstop>().enabled = false;
		        col.gameObject.GetComponent<gunparticles13>().enabled = false;
		        col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy15;
		if(col.collider.name == "Enemy 15"){
		    enemyLifeCount14 += 1;
		    if(enemyLifeCount14 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles14>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount14 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy16;
		if(col.collider.name == "Enemy 16"){
		    enemyLifeCount15 += 1;
		    if(enemyLifeCount15 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles15>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount15 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy17;
		if(col.collider.name == "Enemy 17"){
		    enemyLifeCount16 += 1;
		    if(enemyLifeCount16 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles16>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount16 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy18;
		if(col.collider.name == "Enemy 18"){
		    enemyLifeCount17 += 1;
		    if(enemyLifeCount17 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles17>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount17 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy19;
		if(col.collider.name == "Enemy 19"){
		    enemyLifeCount18 += 1;
		    if(enemyLifeCount18 == 1){
			if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
		    	   	obj = col.gameObject;
			    	isReacting = true;
			    	col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
			}else
			    enemyLifeCount18 = 2;
		    }
		    if(enemyLifeCount18 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
				obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
			}else
			    enemyLifeCount18 = 3;
		    }
		    if(enemyLifeCount18 == 3){
			enemyLifeCount18 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		        col.gameObject.GetComponent<charterstop>().enabled = false;
		        col.gameObject.GetComponent<gunparticles18>().enabled = false;
		        col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy20;
		if(col.collider.name == "Enemy 20"){
		    enemyLifeCount19 += 1;
		    if(enemyLifeCount19 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount19 = 2;
		    }
		    if(enemyLifeCount19 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount19 = 3;
		    }
		    if(enemyLifeCount19 == 3){
			enemyLifeCount19 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		        col.gameObject.GetComponent<charterstop>().enabled = false;
		        col.gameObject.GetComponent<gunparticles19>().enabled = false;
		        col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy21;
		if(col.collider.name == "Enemy 21"){
		    enemyLifeCount20 += 1;
		    if(enemyLifeCount20 == 1){
		    	if(col.transform.GetChild(6).transform.GetChild(0).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(6).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount20 = 2;
		    }
		    if(enemyLifeCount20 == 2){
		    	if(col.transform.GetChild(6).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(6).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount20 = 3;
		    }
		    if(enemyLifeCount20 == 3){
			enemyLifeCount20 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			// Hides child 6 along with both damage meshes.
			col.transform.GetChild(6).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		    	col.gameObject.GetComponent<charterstop>().enabled = false;
		    	col.gameObject.GetComponent<gunparticles20>().enabled = false;
		    	col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy22;
		if(col.collider.name == "Enemy 22"){
		    enemyLifeCount21 += 1;
		    if(enemyLifeCount21 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount21 = 2;
		    }
		    if(enemyLifeCount21 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount21 = 3;
		    }
		    if(enemyLifeCount21 == 3){
			enemyLifeCount21 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		    	col.gameObject.GetComponent<charterstop>().enabled = false;
		    	col.gameObject.GetComponent<gunparticles21>().enabled = false;
		    	col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy23;
		if(col.collider.name == "Enemy 23"){
		    enemyLifeCount22 += 1;
		    if(enemyLifeCount22 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount22 = 2;
		    }
		    if(enemyLifeCount22 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		        }else
			    enemyLifeCount22 = 3;
		    }
		    if(enemyLifeCount22 == 3){
			enemyLifeCount22 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		    col.gameObject.GetComponent<charterstop>().enabled = false;
		    col.gameObject.GetComponent<gunparticles22>().enabled = false;
		    col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy24;
		if(col.collider.name == "Enemy 24"){
		    enemyLifeCount23 += 1;
		    if(enemyLifeCount23 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount23 = 2;
		    }
		    if(enemyLifeCount23 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount23 = 3;
		    }
		    if(enemyLifeCount23 == 3){
			enemyLifeCount23 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		    	col.gameObject.GetComponent<charterstop>().enabled = false;
		    	col.gameObject.GetComponent<gunparticles23>().enabled = false;
		    	col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy25;
		if(col.collider.name == "Enemy 25"){
		    enemyLifeCount24 += 1;
		    if(enemyLifeCount24 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles24>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
		   	col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount24 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy26;
		if(col.collider.name == "Enemy 26"){
		    enemyLifeCount25 += 1;
		    if(enemyLifeCount25 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles25>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
		   	col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount25 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy27;
		if(col.collider.name == "Enemy 27"){
		    enemyLifeCount26 += 1;
		    if(enemyLifeCount26 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles26>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
		   	col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount26 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy28;
		if(col.collider.name == "Enemy 28"){
		    enemyLifeCount27 += 1;
		    if(enemyLifeCount27 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles27>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
		   	col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount27 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy29;
		if(col.collider.name == "Enemy 29"){
		    enemyLifeCount28 += 1;
		    if(enemyLifeCount28 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount28 = 2;
		    }
		    if(enemyLifeCount28 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount28 = 3;
		    }
		    if(enemyLifeCount28 == 3){
			enemyLifeCount28 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		    	col.gameObject.GetComponent<charterstop>().enabled = false;
		    	col.gameObject.GetComponent<gunparticles28>().enabled = false;
		    	col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy30;
		if(col.collider.name == "Enemy 30"){
		    enemyLifeCount29 += 1;
		    if(enemyLifeCount29 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount29 = 2;
		    }
		    if(enemyLifeCount29 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount29 = 3;
		    }
		    if(enemyLifeCount29 == 3){
			enemyLifeCount29 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		        col.gameObject.GetComponent<charterstop>().enabled = false;
		        col.gameObject.GetComponent<gunparticles29>().enabled = false;
		        col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy31;
		if(col.collider.name == "Enemy 31"){
		    enemyLifeCount30 += 1;
		    if(enemyLifeCount30 == 1){
		    	if(col.transform.GetChild(6).transform.GetChild(0).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(6).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount30 = 2;
		    }
		    if(enemyLifeCount30 == 2){
		    	if(col.transform.GetChild(6).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(6).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount30 = 3;
		    }
		    if(enemyLifeCount30 == 3){
			enemyLifeCount30 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(6).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		    	col.gameObject.GetComponent<charterstop>().enabled = false;
		    	col.gameObject.GetComponent<gunparticles30>().enabled = false;
		    	col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy32;
		if(col.collider.name == "Enemy 32"){
		    enemyLifeCount31 += 1;
		    if(enemyLifeCount31 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount31 = 2;
		    }
		    if(enemyLifeCount31 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount31 = 3;
		    }
		    if(enemyLifeCount31 == 3){
			enemyLifeCount31 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		    col.gameObject.GetComponent<charterstop>().enabled = false;
		    col.gameObject.GetComponent<gunparticles31>().enabled = false;
		    col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy33;
		if(col.collider.name == "Enemy 33"){
		    enemyLifeCount32 += 1;
		    if(enemyLifeCount32 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount32 = 2;
		    }
		    if(enemyLifeCount32 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount32 = 3;
		    }
		    if(enemyLifeCount32 == 3){
			enemyLifeCount32 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		        col.gameObject.GetComponent<charterstop>().enabled = false;
		        col.gameObject.GetComponent<gunparticles32>().enabled = false;
		        col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy34;
		if(col.collider.name == "Enemy 34"){
		    enemyLifeCount33 += 1;
		    if(enemyLifeCount33 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    obj = col.gameObject;
		    	    isReacting = true;
			    col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount33 = 2;
		    }
		    if(enemyLifeCount33 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount33 = 3;
		    }
		    if(enemyLifeCount33 == 3){
			enemyLifeCount33 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		    	col.gameObject.GetComponent<charterstop>().enabled = false;
		    	col.gameObject.GetComponent<gunparticles33>().enabled = false;
		    	col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy35;
		if(col.collider.name == "Enemy 35"){
		    enemyLifeCount34 += 1;
		    if(enemyLifeCount34 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles34>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
		   	col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount34 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy36;
		if(col.collider.name == "Enemy 36"){
		    enemyLifeCount35 += 1;
		    if(enemyLifeCount35 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles35>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
		   	col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount35 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
	       //Enemy37;
		if(col.collider.name == "Enemy 37"){
		    enemyLifeCount36 += 1;
		    if(enemyLifeCount36 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles36>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
		   	col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount36 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy38;
		if(col.collider.name == "Enemy 38"){
		    enemyLifeCount37 += 1;
		    if(enemyLifeCount37 == 1){
			col.gameObject.GetComponent<Animation>().CrossFade("death");
			col.gameObject.GetComponent<charterscript2>().enabled = false;
			col.gameObject.GetComponent<charterstop>().enabled = false;
			col.gameObject.GetComponent<gunparticles37>().enabled = false;
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
		   	col.gameObject.GetComponent<distanceMeter>().enabled = false;
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			enemyLifeCount37 = 0;
			Destroy(col.gameObject, 3f);
		    }
		}
		//Enemy39;
		if(col.collider.name == "Enemy 39"){
		    enemyLifeCount38 += 1;
		    if(enemyLifeCount38 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount38 = 2;
		    }
		    if(enemyLifeCount38 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount38 = 3;
		    }
		    if(enemyLifeCount38 == 3){
			enemyLifeCount38 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
		    	col.gameObject.GetComponent<charterstop>().enabled = false;
		    	col.gameObject.GetComponent<gunparticles38>().enabled = false;
		    	col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
		//Enemy40;
		if(col.collider.name == "Enemy 40"){
		    enemyLifeCount39 += 1;
		    if(enemyLifeCount39 == 1){
		    	if(col.transform.GetChild(2).transform.GetChild(0).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount39 = 2;
		    }
		    if(enemyLifeCount39 == 2){
		    	if(col.transform.GetChild(2).transform.GetChild(1).gameObject){
			    	obj = col.gameObject;
		    	    	isReacting = true;
			    	col.transform.GetChild(2).transform.GetChild(1).GetComponent<MeshRenderer>().material = newMaterial;
		    	}else
			    enemyLifeCount39 = 3;
		    }
		    if(enemyLifeCount39 == 3){
			enemyLifeCount39 = 0;
			col.gameObject.tag = "done";
			playerhealth.Enemycounter += 1;
			col.gameObject.GetComponent<AudioSource>().PlayOneShot(deadSound);
			col.transform.GetChild(2).gameObject.SetActive(false);
			col.gameObject.GetComponent<charterscript2>().enabled = false;
                    	col.gameObject.GetComponent<charterstop>().enabled = false;
		    	col.gameObject.GetComponent<gunparticles39>().enabled = false;
		    	col.gameObject.GetComponent<BoxCollider>().enabled = false;
		    	blastclone = Instantiate(blast, col.collider.transform.position, col.collider.transform.rotation);
		    	Destroy(col.gameObject, 1f);
		    }
		}
        }

		// code for Dog
		if(col.collider.tag == "Dog"){
		    // Shared static counter for all dogs.
		    DogCounter++;
		    // Always true here, because the counter is reset to 0 at the end of this block; every
		    // Dog hit is lethal.
		    if(DogCounter == 1)
		    {
				// Static flag of the hit dog's own controller class, set before the death animation
				// so that script can respond to the death.
				if(col.gameObject.GetComponent<DogController1>())
					DogController1.deathcheck = true;
				else
					DogController.deathcheck = true;
				// Cross-fades the dog's root Animation into its death clip.
				col.gameObject.GetComponent<Animation>().CrossFade("death");
				// Stops the dog's CharterScript1 and turns off its box so it registers no further
				// contacts. The dog object is not destroyed here.
				col.gameObject.GetComponent<CharterScript1>().enabled= false;
				col.gameObject.GetComponent<BoxCollider>().enabled= false;
		    	// Resets the counter for the next Dog hit.
		    	DogCounter = 0;
		    }
		}else{
		// This is the else of the Dog test, so it runs for every non-Dog contact, Enemy hits
		// included. An enemy hit therefore gets a second impact effect copy here in addition to
		// the one spawned above.
		chunks = Instantiate(effect, transform.position, transform.rotation);
		// Unlike the copy made in the Enemy branch, this one is removed after half a second.
		Destroy(chunks, 0.5f);
		}		
   	}
}
