/*
 * Each frame, steps this object toward player by 0.01 times tag (tags 1 to 5, otherwise 0) and
 * stores the distance measured before the step in a static shared by all instances, seeded with
 * 15.
 */
using UnityEngine;

public class followPlayer1 : MonoBehaviour {

	public GameObject player;
	public int tag;
	private float stepSpeed;
	public static float distance;

	// Use this for initialization
	void Start () {
		distance = 15.0f;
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

		transform.position = Vector3.MoveTowards (transform.position , player.transform.position, stepSpeed);
	}
	

}
