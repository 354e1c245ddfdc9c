/*
 * Moves this object back and forth along the child points of pathsGiven at a speed shared by all
 * instances. When a ray ahead meets "ZoombieStop", it stops and plays its attack animation. While
 * stopped there it sets the static lifeBarChecker. Once gernatee.geernadestart is true, it starts
 * a coroutine that counts the kill and hides the object after 2 seconds.
 */
using UnityEngine;
using System.Collections;

public class charterscript5 : MonoBehaviour {

	/// <summary>
	/// Static, so one value drives every instance; Start puts it back to 2.
	/// </summary>
	public static float speed=2;
	public GameObject playerCar;
	RaycastHit hit;
	Ray ray;
	public static bool lifeBarChecker;
	
	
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
	/// Counts instances hidden by death; reset in Start.
	/// </summary>
	public static int gernatecount;

	void Start () {
		speed = 2;
		gernatecount = 0;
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

		if (Physics.Raycast (transform.position + new Vector3 (frontoffSets.x, frontoffSets.y, frontoffSets.z), forward, out hit, 3)) {
			if (hit.collider.name == "ZoombieStop") {
				transform.GetComponent<Animation>().Play("attack");
				// Stores the previous frame's duration, not a running total.
				timeSpawn = Time.deltaTime;
				lifeBarChecker = true;

				// The death coroutine starts only while stopped at "ZoombieStop" and while the
				// grenade flag is set.
				if(gernatee.geernadestart){
					StartCoroutine("death");
				}

			} else {
				
					Move ();
					lifeBarChecker = false;
				
			}
		} else {
			Move();
		}
	}
	
	
	/// <summary>
	/// Steps toward Targets[counter] and changes the index within 0.1 units, so the path runs
	/// forward to the last point, then back to point 0.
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


	IEnumerator death(){

		yield return new WaitForSeconds(2f);
		
		gernatecount++;
		// Deactivating the object stops its Update and its coroutines.
		transform.gameObject.SetActive(false);
	}
}
