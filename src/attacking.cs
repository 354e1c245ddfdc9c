/*
 * Makes an enemy chase and punch the hero. Within 15 units it turns off CharterScript and walks
 * toward the hero, and closer than 0.8 units it starts a punch loop. Out of range it hands control
 * back to CharterScript. A forward ray from raycube that meets another Enemy suspends the chase.
 * Coroutines are started and stopped by name so that StopCoroutine can cancel them, and once
 * heroattack.enemykilled1 is set the script stops them and disables itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class attacking : MonoBehaviour {
	public GameObject hero;
	public GameObject mainCamera;
	Animation anim;
	Animation anim2;
	float speed=1;
	/// <summary>
	/// This flag is static, so an Enemy seen ahead by one instance blocks the chase for all
	/// attacking instances.
	/// </summary>
	static bool b_enemychecker;
	RaycastHit hit ;
	RaycastHit lefthit;
	RaycastHit ritehit;
	RaycastHit backhit;
	Vector3 frontoffSets;
	Ray ray ;
	public GameObject raycube;
	public static bool firstattack;
	bool b_attackChecker;
	static int lifeCount;
	static bool b_death;
	
	public AudioClip hitsound,attacksound;



	// Use this for initialization
	void Start () {
		b_attackChecker=false;
		lifeCount=0;
		b_enemychecker=false;
		b_death=false;
		firstattack=false;
	}
	
	// Update is called once per frame

	static float distance=0;
	void Update () {
		
		if(!heroattack.enemykilled1)
		{
			Vector3 fwd = raycube.transform.TransformDirection (Vector3.forward*0.5f);
			
			Debug.DrawRay (raycube.transform.position+new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), fwd, Color.red);
			
			if (Physics.Raycast(raycube.transform.position+new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), fwd,out hit, 1.5f)) {
				if(hit.collider.tag=="Enemy"){
					print("ok");
					// Each sighting also starts a two-second enemcheck that clears the flag. A ray
					// that hits anything else clears it at once.
					b_enemychecker=true;
					StartCoroutine("enemcheck");}
				else{
					b_enemychecker=false;
				}
				
			}
			distance =Vector3.Distance (transform.position, hero.transform.position);
			if (distance <= 15f &&!b_enemychecker){
				
				
				
				// speed is in units per second: at 1, a 0.02-second frame moves the enemy 0.02
				// units.
				float Steps = speed * Time.deltaTime; 
				transform.gameObject.GetComponent<CharterScript> ().enabled=false;
				
				transform.LookAt (hero.transform.position);
				
				
				
				if(distance<0.8f){
					
					// b_attackChecker keeps AttackOnHero from restarting every frame while the
					// enemy stays close.
					if(!b_attackChecker){
						b_attackChecker=true;
						
						transform.GetComponent<Animation>().CrossFade("idle");
						StartCoroutine("AttackOnHero");
					}
					
				}
				else{
					b_attackChecker=false;
					transform.GetComponent<Animation>().CrossFade("walk");
					transform.position = Vector3.MoveTowards(transform.position, hero.transform.position,Steps);
					StopCoroutine("AttackOnHero");
					StopCoroutine("herohit");
					
				}
				
				
			}
			
			else{
				b_attackChecker=false;
				transform.gameObject.GetComponent<CharterScript> ().enabled=true;
				transform.GetComponent<Animation>().CrossFade("walk");
				StopCoroutine("AttackOnHero");
				StopCoroutine("herohit");
				
				
			}
		}
		else{StopCoroutine("AttackOnHero");
			StopCoroutine("herohit");
			transform.gameObject.GetComponent<attacking> ().enabled=false;
		}
	}
	
	IEnumerator AttackOnHero(){
		anim2=transform.gameObject.GetComponent<Animation>();

		// Up to 25 punches, each after a 1.5-second wait, or 2.5 seconds once firstattack is set.
		// At 1.5 seconds, 25 punches span 37.5 seconds.
		for(int i=0;i<25;i++){
			print("i"+i);
			if(!firstattack){
				yield return new WaitForSeconds(1.5f);
			
				GetComponent<AudioSource>().clip = attacksound;
				GetComponent<AudioSource>().PlayOneShot(attacksound);

			}
			else 
			if (firstattack){ 
				yield return new WaitForSeconds(2.5f);
			
				GetComponent<AudioSource>().clip = attacksound;
				GetComponent<AudioSource>().PlayOneShot(attacksound);
			}
			transform.GetComponent<Animation>().CrossFade("punch");

			StartCoroutine("herohit");
		}
		
	}
	
	IEnumerator herohit(){
		
		// The blow lands 0.55 seconds after the punch starts, and each landing adds one to
		// herohealth.lifecount.
		yield return new WaitForSeconds(0.55f);
		anim=hero.gameObject.GetComponent<Animation>();
		herohealth.lifecount++;
		if(lifeCount<=4){
			
			hero.transform.GetComponent<Animation>().CrossFade("react");
			
			
			GetComponent<AudioSource>().clip = hitsound;
			GetComponent<AudioSource>().PlayOneShot(hitsound);
			
			
			
			// The hero's react pose lasts half as long once the alarm is on.
			if(animationsControl.alarmOn)
				yield return new WaitForSeconds(0.25f);
			else
				yield return new WaitForSeconds(0.5f);
			hero.transform.GetComponent<Animation>().CrossFade("idle");
		}
		if(lifeCount==5){
			hero.transform.GetComponent<Animation>().CrossFade("death");
			
			
			
			StartCoroutine("lvlfailed");
			
		}
	}
	IEnumerator lvlfailed(){
		yield return new WaitForSeconds (1f);
		mainCamera.GetComponent<GameDialogs>().Dia_Failed();
	}
	
	
	IEnumerator enemcheck(){
		yield return new WaitForSeconds(2f);
		b_enemychecker=false;
	}
	
}
