using UnityEngine;

public class tyrerotate1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 10 degrees about Z each frame, tied to frame rate.
		transform.Rotate(0, 0, 10f);
	}
}
