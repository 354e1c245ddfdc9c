using UnityEngine;

/// <summary>
/// Like targetpod, with a third target. Counter values 1 to 3 choose the aim.
/// </summary>
public class targetpod1 : MonoBehaviour {
	public GameObject target1,target2,target3,target4;
	public static int targetCounter=1;
	// Use this for initialization
	void Start () {
		// Reset on load because static values carry over between scenes.
		targetCounter = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if (targetCounter == 1) {
			transform.LookAt (target1.transform);
		}
		else if (targetCounter == 2) {
			transform.LookAt (target2.transform);
		}else if (targetCounter == 3) {
			transform.LookAt (target3.transform);
		}
	}
}
