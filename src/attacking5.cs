/*
 * Drives one enemy that chases and strikes the hero until heroattack.enemykilled5 turns true, then
 * stops its coroutines and disables itself. Each frame a 1-unit ray ahead of raycube checks for
 * another "Enemy", and a hit raises a shared pause flag that enemcheck clears 2 s later.
 * Otherwise, within 15 units it switches off CharterScript, faces the hero and walks toward it.
 * Under 0.8 units it starts AttackOnHero once, and each strike launches herohit, which plays the
 * hero's reaction and, when lifeCount is 5, the death and failure dialog.
 */
using UnityEngine;
using System.Collections;

public class attacking5 : MonoBehaviour {


	public GameObject hero;
	public GameObject mainCamera;
	Animation anim;
	float speed = 1.0f;
	/// <summary>
	/// Static, so this and the static flags below are shared by every object carrying this script, and
	/// Start on any of them resets them all.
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
	static float distance=0;


	public static bool   firstattack;
	bool b_attackChecker;
	static int lifeCount;
	static bool b_death;

	public AudioClip hitsound;

	public AudioClip attacksound;






	void Start() {

		b_attackChecker = false;
		lifeCount = 0;
		b_enemychecker = false;
		firstattack = false;
		b_death = false;



	} //Start

	void Update() {

		if (heroattack.enemykilled5 == false) {

			Vector3 fwd = raycube.transform.TransformDirection (Vector3.forward * 1);
			Debug.DrawRay (raycube.transform.position + new Vector3 (frontoffSets.x, frontoffSets.y, frontoffSets.z), fwd, Color.red);


			// A miss leaves b_enemychecker unchanged; only a hit on a collider not tagged "Enemy"
			// clears it at once. Each frame of contact starts another enemcheck.
			if (Physics.Raycast (raycube.transform.position + new Vector3 (frontoffSets.x, frontoffSets.y, frontoffSets.z), fwd, out hit, 1)) {


				if (hit.collider.tag == "Enemy") {
					print ("ok");
					b_enemychecker = true;
					StartCoroutine ("enemcheck");

				} else {
					b_enemychecker = false;
				}


			}

			distance = Vector3.Distance (transform.position, hero.transform.position);
			if (distance <= 15 && b_enemychecker == false) {


				// At speed 1.0 and a 0.02 s frame the enemy moves 0.02 units, which is 1 unit per
				// second.
				float step = speed * Time.deltaTime;
				gameObject.GetComponent<CharterScript> ().enabled = false;
				transform.LookAt (hero.transform.position);
				if (distance < 0.8f) {

					// This keeps AttackOnHero to one run while in range; stepping out resets it,
					// so re-entry starts a fresh run.
					if (b_attackChecker == false) {

						b_attackChecker = true;

						GetComponent<Animation> ().CrossFade ("idle");
						StartCoroutine ("AttackOnHero");

					}
				} else{


					b_attackChecker = false;
					GetComponent<Animation> ().CrossFade ("walk");
					transform.position = Vector3.MoveTowards (transform.position, hero.transform.position, step);
					// Stopping by name works because these coroutines were started by name.
					StopCoroutine ("AttackOnHero");
					StopCoroutine ("herohit");

				}

			} else {

				b_attackChecker = false;
				gameObject.GetComponent<CharterScript> ().enabled = true;
				GetComponent<Animation> ().CrossFade ("walk");
				StopCoroutine ("AttackOnHero");
				StopCoroutine ("herohit");

			}

		} else {
			
			StopCoroutine ("AttackOnHero");
			StopCoroutine ("herohit");
			gameObject.GetComponent<attacking5> ().enabled = false;


		}

	}//Update

	IEnumerator AttackOnHero() {

		int i = 0;

		// Up to 25 strikes: each waits 1.5 s (2.5 s once firstattack is true), then punches, and
		// herohit lands 0.2 s later.
		while (i < 25) {
			
			
			print ("i" + i);
			if (firstattack == false) {

				yield return new WaitForSeconds (1.5f);

				GetComponent<AudioSource> ().clip = attacksound;
				GetComponent<AudioSource> ().PlayOneShot (attacksound);


			} else if (firstattack == true) {

				yield return new WaitForSeconds (2.5f);

				GetComponent<AudioSource> ().clip = attacksound;
				GetComponent<AudioSource> ().PlayOneShot (attacksound);

			}
			GetComponent<Animation> ().CrossFade ("punch");


			StartCoroutine ("herohit");
			i++;
		}


	}//AttackOnHero

	IEnumerator herohit() {
		

		yield return new WaitForSeconds(0.2f);

		anim = hero.gameObject.GetComponent<Animation>();

		herohealth.lifecount += 1;
		if (lifeCount <= 4) {

			hero.transform.GetComponent<Animation> ().CrossFade ("react");
			// At 0.2 speed the react clip plays five times slower.
			anim ["react"].speed = 0.2f;

			GetComponent<AudioSource> ().clip = hitsound;
			GetComponent<AudioSource> ().PlayOneShot (hitsound);
		

			// With the alarm on, the hero goes back to idle after 0.25 s instead of 0.5 s.
			if (animationsControl.alarmOn == true) {
				yield return new WaitForSeconds (0.25f);
			} else {

				yield return new WaitForSeconds (0.5f);
			}


			hero.transform.GetComponent<Animation> ().CrossFade ("idle");

		}

		if (lifeCount == 5) {

			hero.transform.GetComponent<Animation> ().CrossFade ("death");
			StartCoroutine ("lvlfailed");


		}



	}  //herohit

	IEnumerator lvlfailed() {

		// The failure dialog opens 1 s after the death cross-fade begins.
		yield return new WaitForSeconds(1);

		mainCamera.GetComponent<GameDialogs>().Dia_Failed();

	}


	IEnumerator enemcheck() {

		yield return new WaitForSeconds(2f);

		b_enemychecker = false;

	}












}//attacking5
