using UnityEngine;

/// <summary>
/// Faces the Player every frame. Removes each tagged object t1 to t5 once its Hit_Body flag turns
/// on.
/// </summary>
public class s : MonoBehaviour {
	Transform Target;
	Transform mark;
	bool removed1;
	bool removed2;
	bool removed3;
	bool removed4;
	bool removed5;

	// Use this for initialization
	void Start () {
		// Needs exactly one object tagged Player in the scene when Start runs.
		Target = GameObject.FindGameObjectWithTag("Player").transform;

	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (Target);
		// The removed flags make each removal run once, even though Hit_Body flags stay set.
		if (Hit_Body.ene1 && removed1 == false) {
			
			// Lookup returns null if no object has the tag, and then .transform throws.
			mark = GameObject.FindGameObjectWithTag ("t1").transform;
			Destroy (mark.gameObject, 0.02f);
			removed1 = true;
		}
		if (Hit_Body.ene2 && removed2 == false) {
			
			mark = GameObject.FindGameObjectWithTag ("t2").transform;
			Destroy (mark.gameObject, 0.02f);
			removed2 = true;
		}
		if (Hit_Body.ene3 && removed3 == false) {
			
			mark = GameObject.FindGameObjectWithTag ("t3").transform;
			Destroy (mark.gameObject, 0.02f);
			removed3 = true;
		}
		if (Hit_Body.ene4 && removed4 == false) {
			
			mark = GameObject.FindGameObjectWithTag ("t4").transform;
			Destroy (mark.gameObject, 0.02f);
			removed4 = true;
		}
		if (Hit_Body.ene5 && removed5 == false) {
			
			mark = GameObject.FindGameObjectWithTag ("t5").transform;
			Destroy (mark.gameObject, 0.02f);
			removed5 = true;
		}



	}
}
