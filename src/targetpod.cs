using UnityEngine;

/// <summary>
/// Aims at target1 or target2, chosen by the shared static counter.
/// </summary>
public class targetpod : MonoBehaviour {
	public GameObject target1,target2,target3,target4;
	public static int targetCounter=1;
	// Use this for initialization
	void Start () {
		// Reset on load because static values carry over between scenes.
		targetCounter = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// Counter values other than 1 or 2 leave the facing unchanged.
		if (targetCounter == 1) {
			transform.LookAt (target1.transform);
		}
		else if (targetCounter == 2) {
			transform.LookAt (target2.transform);
		}
	}
}
