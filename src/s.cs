using UnityEngine;

/// <summary>
/// Faces the Player every frame. Removes each tagged object t1 to t5 once its Hit_Body flag turns
/// on.
/// </summary>
public class s : MonoBehaviour {
	Transform Target;
	Transform tt;
	bool b;
	bool b2;
	bool b3;
	bool b4;
	bool b5;

	// Use this for initialization
	void Start () {
		// Needs exactly one object tagged Player in the scene when Start runs.
		Target = GameObject.FindGameObjectWithTag("Player").transform;

	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (Target);
		// The b flags make each removal run once, even though Hit_Body flags stay set.
		if (Hit_Body.ene1 && b == false) {
			
			// Lookup returns null if no object has the tag, and then .transform throws.
			tt = GameObject.FindGameObjectWithTag ("t1").transform;
			Destroy (tt.gameObject, 0.02f);
			b = true;
		}
		if (Hit_Body.ene2 && b2 == false) {
			
			tt = GameObject.FindGameObjectWithTag ("t2").transform;
			Destroy (tt.gameObject, 0.02f);
			b2 = true;
		}
		if (Hit_Body.ene3 && b3 == false) {
			
			tt = GameObject.FindGameObjectWithTag ("t3").transform;
			Destroy (tt.gameObject, 0.02f);
			b3 = true;
		}
		if (Hit_Body.ene4 && b4 == false) {
			
			tt = GameObject.FindGameObjectWithTag ("t4").transform;
			Destroy (tt.gameObject, 0.02f);
			b4 = true;
		}
		if (Hit_Body.ene5 && b5 == false) {
			
			tt = GameObject.FindGameObjectWithTag ("t5").transform;
			Destroy (tt.gameObject, 0.02f);
			b5 = true;
		}



	}
}
