using UnityEngine;

/// <summary>
/// A single-enemy meter. The static distance1 belongs to this class alone, not to distanceMeter.
/// </summary>
public class distanceMeter2 : MonoBehaviour {

	public static float distance1;
	public GameObject player;

	// Use this for initialization
	void Start () {
		distance1 = 20.0f;
	}
	
	// Update is called once per frame
	void Update () {

		// This overwrites the 20 seed from the first frame on.
		distance1 = Vector3.Distance(player.transform.position, transform.position);
	}
	

}
