using UnityEngine;

/// <summary>
/// The player's life bar. It starts full, drains while an enemy fires (charterstop.lifeBarChecker),
/// shows zz as its scale and sets barstop when empty; the refill button fills it again.
/// </summary>
public class bar : MonoBehaviour {

	public static Vector3 zz;
	public static bool barstop;
	public static bool gamepaused;
	// Share of the full bar lost per second of enemy fire.
	public float drainSpeed = 0.05f;
	Vector3 full;

	void Start () {
		full = transform.localScale;
		zz = full;
		barstop = false;
		gamepaused = false;
	}

	void Update () {
		if (GameDialogs.refillChecker)
		{
			GameDialogs.refillChecker = false;
			zz = full;
			barstop = false;
		}
		if (charterstop.lifeBarChecker && zz.x > 0)
		{
			zz.x -= full.x * drainSpeed * Time.deltaTime;
		}
		if (zz.x <= 0)
		{
			zz.x = 0;
			barstop = true;
		}
		transform.localScale = zz;
	}
}
