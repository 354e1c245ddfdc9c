using UnityEngine;

public class heliSmallFanRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 30 degrees about X each frame, so speed follows frame rate.
		transform.Rotate (30, 0, 0);
	}
}
