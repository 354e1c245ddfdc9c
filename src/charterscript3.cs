/*
 * Moves this object back and forth along the child points of pathsGiven until a ray cast ahead
 * meets the collider named "stopGirl". There it stops and plays its attack animation, unless
 * charterscript4 has already set its checker. The first instance to arrive starts a timed sequence
 * that turns on chunk objects, blood, sound and a death animation, then shows bgbuttons.
 */
using UnityEngine;
using System.Collections;

public class charterscript3 : MonoBehaviour {

	public float speed;
	public GameObject playerCar;
	RaycastHit hit;
	Ray ray;
	public static bool lifeBarChecker = false;
	
	
	//For Movement Targets
	public GameObject[] Targets;
	public GameObject pathsGiven;
	bool isComplete;
	int counter;
	
	//For Collision
	public Vector3 frontoffSets;
	public bool isCollideWithPoliceCar;
	public GameObject temp;

	public static float timeSpawn;

	/// <summary>
	/// Shared by every instance, so only the first to reach "stopGirl" starts attacksoldier; reset
	/// in Start.
	/// </summary>
	public static bool checker;

	public GameObject chunks1;
	public GameObject chunks2;
	public GameObject chunks3;
	public GameObject chunks4;
	public GameObject chunks5;
	public GameObject chunks6;
	public GameObject chunks7;
	public GameObject chunks8;
	public GameObject chunks9;
	public GameObject chunks10;

	public GameObject zombieblood;
	public GameObject zoombieMota;

	public GameObject gunsound;

	public AudioClip zoombiedeath;

	public GameObject bgbuttons;
	
	void Start () {
		checker = false;
		lifeBarChecker = false;
		timeSpawn = 0;
		Targets = new GameObject[pathsGiven.transform.childCount];
		for (int i = 0; i < pathsGiven.transform.childCount; i++) {
			Targets [i] = pathsGiven.transform.GetChild (i).gameObject;
		}
		counter = 0;
	}
	// Update is called once per frame
	void Update () {
		Vector3 forward = transform.TransformDirection (Vector3.forward);
		Debug.DrawRay (transform.position + new Vector3 (frontoffSets.x, frontoffSets.y, frontoffSets.z), forward, Color.red);
		
		// The ray starts at the position plus frontoffSets in world space and reaches 3 units.
		if (Physics.Raycast (transform.position + new Vector3 (frontoffSets.x, frontoffSets.y, frontoffSets.z), forward, out hit, 3)) {
			if(hit.collider.name=="stopGirl"){
				// Reads the other script's static flag, so this attack animation plays only until
				// charterscript4 starts its own attack.
				if(!charterscript4.checker){
					
					transform.GetComponent<Animation>().CrossFade("attack");
					
				}
				if(!checker){
					checker=true;
					StartCoroutine("attacksoldier");
				}
				
				
			}else{
				
				// Move is skipped while the ray hits "stopGirl", which keeps the object in place.
				Move ();
				lifeBarChecker = false;
			}
			
		} else {
			Move();
		}
	}
	
	
	/// <summary>
	/// Steps toward Targets[counter] and changes the index within 0.1 units, so the path runs
	/// forward to the last point, then back to point 0, and repeats; with three points counter runs
	/// 0,1,2,1,0,1.
	/// </summary>
	public void Move()
	{
		//For Movement
		if (!isCollideWithPoliceCar) {
			
			transform.position = Vector3.MoveTowards (transform.position, Targets [counter].transform.position, speed * Time.deltaTime);
			Vector3 targetPostition = new Vector3(Targets[counter].transform.position.x, 
			                                      this.transform.position.y, 
			                                      Targets[counter].transform.position.z ) ;
			this.transform.LookAt (targetPostition);
			if (Vector3.Distance (Targets [counter].transform.position, transform.position) < 0.1f && !isComplete) {
				if (counter == Targets.Length - 1) {
					isComplete = true;
				} else {
					counter ++;
				}
			} else if (isComplete && Vector3.Distance (Targets [counter].transform.position, transform.position) < 0.1f) {
				if (counter > 0) counter--;
				if (counter == 0) {
					isComplete = false;
				}
			}
			
		}
		
		else {
			
			
		}
		
	}
	
	
	void OnCollisionEnter(Collision col)
	{
	}

	/// <summary>
	/// After 1 second, the chunks turn on at 0.2-second steps, so chunks10 appears at 2.8 seconds
	/// and bgbuttons at 4.3 seconds.
	/// </summary>
	IEnumerator attacksoldier(){
		yield return new WaitForSeconds(1f);
		gunsound.SetActive(true);
		chunks1.SetActive(true);

		yield return new WaitForSeconds(0.2f);
		chunks2.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		chunks3.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		chunks4.SetActive(true);
		zombieblood.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		chunks5.SetActive(true);
		// PlayOneShot plays the clip passed to it, and the clip assignment also replaces the
		// source's default clip.
		GetComponent<AudioSource>().clip=zoombiedeath;
		GetComponent<AudioSource>().PlayOneShot(zoombiedeath);
		zoombieMota.GetComponent<Animation>().CrossFade("death");
		yield return new WaitForSeconds(0.2f);
		chunks6.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		chunks7.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		chunks8.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		chunks9.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		chunks10.SetActive(true);
		gunsound.SetActive(false);

		yield return new WaitForSeconds(1.5f);
		bgbuttons.SetActive(true);
	}
}
