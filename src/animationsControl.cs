/*
 * Drives the on-foot hero's scripted moves from named triggers and controller hits: climbing onto
 * and off a roof, an alarm that swaps placeholder enemies for live ones in each level, and a fatal
 * fall. The static flags climb, roof, B_death, alarmOn and animwater carry this state between hits
 * and to other scripts (attacking reads alarmOn). Start resets them because static fields survive
 * a scene reload. roof means that touching a floor-tagged surface kills, and B_death makes that
 * death run once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class animationsControl : MonoBehaviour {
	public static bool animwater =false;
	public GameObject joystickup;
	public GameObject joystickfake;
	public GameObject joystickorg;

	public GameObject climb1Position;
	public static bool climb;
	static bool roof;
	static bool B_death;

	public AudioClip fall;
	public AudioClip deathsound;

	public GameObject MainCamera;
	public GameObject buttons;

	public GameObject alarm;
	public GameObject Enemy1;
	public static bool alarmOn;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject Enemy7;
	public GameObject Enemy8;
	public GameObject Enemy9;
	public GameObject Enemy10;

	public GameObject Enemy1fake;
	public GameObject Enemy2fake;
	public GameObject Enemy3fake;
	public GameObject Enemy4fake;

	public GameObject warning;
	public GameObject warningsound;

	void Start () {
		alarmOn=false;
		animwater =false;
		B_death=false;
		climb = false;
		// Build index 15 starts with roof set, so a floor contact there is fatal from the start.
		if(Application.loadedLevel==15)
			roof=true;
		else
			roof=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col){
		print (col.collider.name);
	}

	void OnTriggerEnter(Collider col){
		print (col.GetComponent<Collider> ().name);

		// Wall1 lifts the hero onto the roof. The trigger is hidden so it fires once, climbing
		// ends and roof is set.
		if (col.GetComponent<Collider> ().name == "Wall1") {
			col.GetComponent<Collider> ().gameObject.SetActive (false);
			joystickup.SetActive (false);
			climb = false;
			StartCoroutine ("co_Climb");
			roof = true;
			this.buttons.SetActive (true);
		} 
		if (col.GetComponent<Collider> ().name == "alarm") {
			StartCoroutine("alaramOn");
			warningsound.SetActive(true);
			col.GetComponent<Collider> ().gameObject.SetActive (false);
			alarmOn=true;
			// Each listed build index gets its own set of live enemies, and fakes 1 to 3 are
			// hidden in all of them. Index 15 also hides the alarm object.
			if(Application.loadedLevel==4)
			{
				this.Enemy2.SetActive(true);
				Enemy3.SetActive(true);
				Enemy4.SetActive(true);
				
				Enemy1fake.SetActive(false);
				Enemy2fake.SetActive(false);
				Enemy3fake.SetActive(false);
			}
			if(Application.loadedLevel==5)
			{
				this.Enemy2.SetActive(true);
				Enemy3.SetActive(true);
				Enemy4.SetActive(true);
				Enemy5.SetActive(true);
				
				Enemy1fake.SetActive(false);
				Enemy2fake.SetActive(false);
				Enemy3fake.SetActive(false);
			}
			if(Application.loadedLevel==9 || Application.loadedLevel==10)
				
			{
				Enemy5.SetActive(true);
				Enemy6.SetActive(true);
				Enemy7.SetActive(true);
				
				this.Enemy2.SetActive(true);
				Enemy3.SetActive(true);
				Enemy4.SetActive(true);
				
				Enemy1fake.SetActive(false);
				Enemy2fake.SetActive(false);
				Enemy3fake.SetActive(false);
			}
			if(Application.loadedLevel==15)
				
			{
				alarm.SetActive(false);
				Enemy1.SetActive(true);
				Enemy4.SetActive(true);
				Enemy5.SetActive(true);
				Enemy8.SetActive(true);
				Enemy1fake.SetActive(false);
				Enemy2fake.SetActive(false);
				Enemy3fake.SetActive(false);
			}
		} 


		// Wall2 brings the hero down and clears roof, so floor contacts stop being fatal.
		if (col.GetComponent<Collider> ().name == "Wall2") {
			col.GetComponent<Collider> ().gameObject.SetActive (false);
			joystickup.SetActive (false);
			climb = false;
			StartCoroutine ("co_Climb2");
			roof = false;
			this.buttons.SetActive (true);
			
			
		} 

		// climbup1 snaps the hero to climb1Position and hands input to the climb joystick. On
		// build index 15 it also clears roof.
		if (col.GetComponent<Collider> ().name == "climbup1") {
			joystickorg.SetActive(false);
			transform.position=climb1Position.transform.position;
			transform.rotation=climb1Position.transform.rotation;
			transform.GetComponent<Animation> ().Stop ("run");
			transform.GetComponent<Animation> ().Stop ("walk");
			if(Application.loadedLevel==15){
				transform.GetComponent<Animation> ().CrossFade ("climbstop");
				roof=false;
			}
			else{
				transform.GetComponent<Animation> ().CrossFade ("idle");
				
			}
			joystickup.SetActive (true);
			climb = true;
			col.GetComponent<Collider> ().gameObject.SetActive (false);
			this.buttons.SetActive (false);

		} 

		
		

	} 


	void OnControllerColliderHit(ControllerColliderHit hit){
		// Every controller hit sets the buttons: hidden on Water, shown on anything else unless the
		// hero is dying or climbing.
		if(hit.collider.tag=="Water"){
			print("water");
			animwater=true;
			this.buttons.SetActive(false);
		}
		else{
			animwater=false;
			this.buttons.SetActive(!B_death && !climb);
		}
		
		// This check runs after the water branch, so its SetActive(false) wins. B_death keeps the
		// fall from starting again on the next hit.
		if (hit.collider.tag == "floor"&&roof&&!B_death) {
			this.buttons.SetActive(false);
			B_death=true;
			
			GetComponent<AudioSource>().clip = fall;
			GetComponent<AudioSource>().PlayOneShot(fall);
			StartCoroutine("death");
			
		}

		
	}

	IEnumerator co_Climb(){
		joystickfake.SetActive(true);
		transform.GetComponent<Animation> ().CrossFade ("jumpStand");
		// A fixed 1.5-unit step up and along world x puts the hero on the roof. The fake joystick
		// covers the half second before the real one returns.
		transform.position=new Vector3(transform.position.x+1.5f,transform.position.y+1.5f,transform.position.z);
		yield return new WaitForSeconds (0.5f);
		joystickfake.SetActive(false);
		joystickorg.SetActive(true);
		
	}
	IEnumerator co_Climb2(){
		joystickfake.SetActive(true);
		transform.GetComponent<Animation> ().CrossFade ("idle");
		yield return new WaitForSeconds (0.5f);
		joystickfake.SetActive(false);
		joystickorg.SetActive(true);
		
	}
	
	
	/// <summary>
	/// Input and animation stop, the death sound follows the fall by 0.2 seconds, and the failed
	/// dialog appears five seconds after that.
	/// </summary>
	IEnumerator death(){
		joystickorg.SetActive(false);
		MainCamera.GetComponent<JoystickEvent>().enabled=false;
		transform.GetComponent<Animation> ().Stop ("run");
		transform.GetComponent<Animation> ().Stop ("walk");
		transform.GetComponent<Animation>().CrossFade("dieforward");
		GetComponent<AudioSource>().clip = fall;
		GetComponent<AudioSource>().PlayOneShot(fall);
		yield return new WaitForSeconds(0.2f);
		GetComponent<AudioSource>().clip = deathsound;
		GetComponent<AudioSource>().PlayOneShot(deathsound);
		yield return new WaitForSeconds(5.0f);
		MainCamera.GetComponent<GameDialogs>().Dia_Failed();
	}
	IEnumerator alaramOn(){
		// Blinks the warning on for 0.2 seconds and off for 0.5, so 0.7 seconds per cycle, for
		// 100001 cycles.
		for(int i=0;i<=100000;i++){
			warning.SetActive(true);
			yield return new WaitForSeconds (0.2f);
			warning.SetActive(false);
			yield return new WaitForSeconds (0.5f);
		}
	}


}
