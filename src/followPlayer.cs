/*
 * Each frame, steps this object toward player by an amount chosen from tag and stores the distance
 * measured before the step in a static shared by all instances. Within 1.5 units, it points
 * player's LookAtTarget2 at this object.
 */
using UnityEngine;

public class followPlayer : MonoBehaviour {

	public GameObject player;
	public int tag;
	private float stepSpeed;
	public static float distance;

	// Use this for initialization
	void Start () {
		distance = 5.0f;
		// A tag outside 1 to 5 leaves stepSpeed at 0, so the object never moves.
		if (tag == 1)
		{
			stepSpeed = 0.010f;
		}
		else if (tag == 2)
		{
			stepSpeed = 0.020f;
		}
		else if (tag == 3)
		{
			stepSpeed = 0.030f;
		}
		else if (tag == 4)
		{
			stepSpeed = 0.040f;
		}
		else if (tag == 5)
		{
			stepSpeed = 0.050f;
		}
	}
	
	// Update is called once per frame
	void Update () {

		distance = Vector3.Distance(player.transform.position, transform.position);

		transform.position = Vector3.MoveTowards (transform.position, player.transform.position , stepSpeed);

		if (distance <= 1.5f) 
		{
			player.GetComponent<LookAtTarget2>().target = transform;
			player.GetComponent<LookAtTarget2>().enabled = true;
		}

	}

}
