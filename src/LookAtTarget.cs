using UnityEngine;

/// <summary>
/// Turns this object to face target every frame while enabled. The enemy scripts switch it on when
/// they stop to fire, and the player's scripts set target to themselves.
/// </summary>
public class LookAtTarget : MonoBehaviour {

	public Transform target;

	void Update () {
		transform.LookAt (target);
	}
}
