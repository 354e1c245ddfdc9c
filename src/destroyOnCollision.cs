using UnityEngine;

/// <summary>
/// Holds the aim point that TargetDefiner finds; the object carrying it is destroyed when it
/// collides.
/// </summary>
public class destroyOnCollision : MonoBehaviour {

	public static Vector3 targetPoint;

	void OnCollisionEnter (Collision col) {
		Destroy (gameObject);
	}
}
