using UnityEngine;

public class heliBigFanRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 25 degrees about Y each frame, so speed follows frame rate.
		transform.Rotate (0, 25, 0);
	}
}
