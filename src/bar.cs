using UnityEngine;

/// <summary>
/// The player's life bar. It starts full, drains while an enemy fires at the player (an enemy has
/// stopped to fire, charterstop.lifeBarChecker, and its gun still spawns "chunks" shots), shows
/// lifeScale as its scale and sets barstop when empty; the refill button fills it again.
/// </summary>
public class bar : MonoBehaviour {

	public static Vector3 lifeScale;
	public static bool barstop;
	public static bool gamepaused;
	// Share of the full bar lost per second of enemy fire.
	public float drainSpeed = 0.05f;
	// Seconds a shot counts as fire: the slowest guns shoot every 2.8 s.
	public float shotTime = 3;
	Vector3 full;
	int shots;
	float sinceShot;

	void Start () {
		full = transform.localScale;
		lifeScale = full;
		barstop = false;
		shots = GameObject.FindGameObjectsWithTag ("chunks").Length;
		sinceShot = shotTime;
	}

	void Update () {
		if (GameDialogs.refillChecker)
		{
			GameDialogs.refillChecker = false;
			lifeScale = full;
			barstop = false;
		}
		int now = GameObject.FindGameObjectsWithTag ("chunks").Length;
		sinceShot = now > shots ? 0 : sinceShot + Time.deltaTime;
		shots = now;
		if (charterstop.lifeBarChecker && sinceShot < shotTime && lifeScale.x > 0)
		{
			lifeScale.x -= full.x * drainSpeed * Time.deltaTime;
		}
		if (lifeScale.x <= 0)
		{
			lifeScale.x = 0;
			barstop = true;
		}
		transform.localScale = lifeScale;
	}
}
