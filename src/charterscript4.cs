/*
 * Moves this object back and forth along the child points of pathsGiven until a ray reaching 1
 * unit ahead hits "stopGirl". On the first such hit it plays its attack animation, sets the shared
 * checker and starts girldeath. That coroutine returns it to idle, plays comondogirl's death
 * animation and shows btns.
 */
using UnityEngine;
using System.Collections;

public class charterscript4 : MonoBehaviour {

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
	public GameObject comondogirl;
	/// <summary>
	/// Static and reset in Start; charterscript3 reads it to stop its own attack animation once
	/// this attack begins.
	/// </summary>
	public static bool checker;
	public GameObject finalzombie;

	public GameObject btns;
	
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
		
		// The shorter 1-unit cast means this object stops closer to "stopGirl" than one casting 3
		// units.
		if (Physics.Raycast (transform.position + new Vector3 (frontoffSets.x, frontoffSets.y, frontoffSets.z), forward, out hit, 1)) {
			if(hit.collider.name=="stopGirl"){
				// Later frames that still hit "stopGirl" neither move nor restart the attack.
				if(!checker){
					transform.GetComponent<Animation>().CrossFade("attack");
					checker=true;
					StartCoroutine("girldeath");
				}
				


			}else{
				
				Move ();
				lifeBarChecker = false;
			}
			
		} else {
			Move();
		}
	}
	
	
	/// <summary>
	/// Steps toward Targets[counter] at speed per second and changes the index within 0.1 units,
	/// walking the points forward to the last, then back to 0.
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
	/// The whole sequence takes 3 seconds in scaled time: idle and the death animation at 1 second,
	/// then btns at 3 seconds.
	/// </summary>
	IEnumerator girldeath(){
		print("ok");
		yield return new WaitForSeconds(1f);
		transform.GetComponent<Animation>().CrossFade("idle");
		comondogirl.GetComponent<Animation>().CrossFade("death");
		yield return new WaitForSeconds(2f);
		print("ok2");
		btns.SetActive(true);
	}
}
