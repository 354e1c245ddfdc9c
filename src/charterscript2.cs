/*
 * Moves this object back and forth along the child points of pathsGiven and casts a short ray
 * ahead each frame to react to named colliders. A hit on "boxend" hides the object, while "Run
 * Away" or "Gaadi" start timed coroutines that hide scene objects, show the failed dialog and
 * pause the game. The static flags are shared by all instances and reset in Start, because statics
 * keep their values across scene loads.
 */
using UnityEngine;
using System.Collections;

public class charterscript2 : MonoBehaviour {

	public float speed;
	public GameObject playerCar;
	RaycastHit hit;
	Ray ray;
	/// <summary>
	/// Guards the "Gaadi" branch so lvlfailed2 starts only once, across all instances.
	/// </summary>
	public static bool isescaped=false;
	public static bool lifeBarChecker = false;

	public GameObject sniper;
	public GameObject bullet;
	public GameObject bloodscreen;

	public GameObject maincamera;
	public GameObject escaped;


	//For Movement Targets
	public GameObject[] Targets;
	public GameObject pathsGiven;
	bool isComplete;
	int counter;

	//For Collision
	public Vector3 frontoffSets;
	public bool isCollideWithPoliceCar;
	public GameObject temp;

	public int tag;

	public static float timeSpawn;

	void Start () {
		isescaped = false;
		lifeBarChecker = false;
		timeSpawn = 0;
		// Waypoints are the direct children of pathsGiven in hierarchy order; Move reads
		// Targets[counter], so pathsGiven needs at least one child.
		Targets = new GameObject[pathsGiven.transform.childCount];
		for (int i = 0; i < pathsGiven.transform.childCount; i++) {
			Targets [i] = pathsGiven.transform.GetChild (i).gameObject;
		}
		counter = 0;
	}
	// Update is called once per frame
	void Update () {
		Vector3 forward = transform.TransformDirection (Vector3.forward);
		// The offset is added in world space, so it does not turn with the object; the drawn line
		// is one unit long while the cast below reaches 3 units.
		Debug.DrawRay (transform.position + new Vector3 (frontoffSets.x, frontoffSets.y, frontoffSets.z), forward, Color.red);

		if (Physics.Raycast (transform.position + new Vector3 (frontoffSets.x, frontoffSets.y, frontoffSets.z), forward, out hit, 3)) {

			if (hit.collider.name == "boxend") {
				// Move is skipped on this frame, and a hidden object gets no further Update calls.
				transform.gameObject.SetActive (false);
			} else {
				Move ();
				lifeBarChecker = false;
			}
			if(hit.collider.name=="Run Away"){
				StartCoroutine("lvlfailed");
			}

			if(hit.collider.name=="Gaadi" && !isescaped){
				print("Next "+hit.collider.name);
				isescaped = true;
				StartCoroutine("lvlfailed2");
				
			}
		} else {
			Move();
		}
	}


	/// <summary>
	/// Steps toward Targets[counter] at speed units per second, turning only about the vertical
	/// axis, and changes the index within 0.1 units. With three points, counter runs 0,1,2,1,0,1,2:
	/// isComplete is set at the last point and cleared at point 0.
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
	/// Runs for 2.4 seconds in scaled time before the failed dialog appears.
	/// </summary>
	IEnumerator lvlfailed(){
		yield return new WaitForSeconds (1.0f);
		sniper.SetActive (false);

		yield return new WaitForSeconds (1.2f);
		bullet.gameObject.SetActive (false);
		bloodscreen.SetActive (false);
		yield return new WaitForSeconds (0.2f);
		
		maincamera.gameObject.GetComponent<GameDialogs> ().Dia_Failed ();
		escaped.SetActive (true);
		// With a time scale of 0, Time.deltaTime is 0, so Move stops and pending WaitForSeconds
		// calls stay paused.
		Time.timeScale = 0;
		playerhealth.barstop = true;
	}


	/// <summary>
	/// Takes 3.4 seconds and needs at least four children here and two on playerCar.
	/// </summary>
	IEnumerator lvlfailed2(){
		
		yield return new WaitForSeconds (1.0f);
		sniper.SetActive (false);
		maincamera.SendMessageUpwards("SetTar");
		
		yield return new WaitForSeconds (1.2f);
		bullet.gameObject.SetActive (false);
		bloodscreen.SetActive (false);

		transform.GetChild (0).gameObject.SetActive(false);
		transform.GetChild (1).gameObject.SetActive(false);
		transform.GetChild (2).gameObject.SetActive(false);
		transform.GetChild (3).gameObject.SetActive(false);
		
		playerCar.GetComponent<CharterScript1> ().enabled = true;
		yield return new WaitForSeconds (1.2f);
		
		playerCar.transform.GetChild(0).GetComponent<tyrerotate1>().enabled = true;
		playerCar.transform.GetChild(1).GetComponent<tyrerotate1>().enabled = true;
		maincamera.gameObject.GetComponent<GameDialogs> ().Dia_Failed ();
		escaped.SetActive (true);
		Time.timeScale = 0;
		playerhealth.barstop = true;
	}
}
