using UnityEngine;

/// <summary>
/// Walks back and forth over the children of pathsGiven while the enemy is not fighting, at the
/// shared speed that playerhealth sets for the level.
/// </summary>
public class CharterScript : MonoBehaviour {

	public static float speed = 2;
	public static float timeSpawn;

	public GameObject pathsGiven;
	GameObject[] Targets;
	bool isComplete;
	int counter;

	void Start () {
		timeSpawn = 0;
		Targets = new GameObject[pathsGiven.transform.childCount];
		for (int i = 0; i < pathsGiven.transform.childCount; i++) {
			Targets [i] = pathsGiven.transform.GetChild (i).gameObject;
		}
		counter = 0;
	}

	void Update () {
		Move ();
	}

	// Same route as charterscript2.Move: up to the last waypoint, back to the first, and again.
	public void Move () {
		transform.position = Vector3.MoveTowards (transform.position, Targets [counter].transform.position, speed * Time.deltaTime);
		transform.LookAt (new Vector3 (Targets [counter].transform.position.x, transform.position.y, Targets [counter].transform.position.z));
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
}
