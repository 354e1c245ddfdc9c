using UnityEngine;

public class tyrerotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 10 degrees about X each frame, tied to frame rate.
		transform.Rotate(10f , 0,0);
	}
}
