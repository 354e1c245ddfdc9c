using UnityEngine;

/// <summary>
/// Sits on the main camera. A tap on playButton sets playbuttoncheck, which makes GameDialogs
/// switch on the player, health, pause and the time controller.
/// </summary>
public class LevelStart : MonoBehaviour {

	public static bool playbuttoncheck;
	public GameObject playButton;
	public GameObject ene5;
	RaycastHit hit;

	// Statics outlive scene loads, so every level waits for its own play tap.
	void Start () {
		playbuttoncheck = false;
	}

	void Update () {
		Ray ray = GetComponent<Camera> ().ScreenPointToRay (Input.mousePosition);
		if (Input.GetMouseButtonDown (0) && Physics.Raycast (ray, out hit) && hit.collider.gameObject == playButton)
		{
			playbuttoncheck = true;
		}
	}
}
