using UnityEngine;

/// <summary>
/// Flag of the melee hero's health bar; DetectEnemyNum clears it when nothing is in reach.
/// </summary>
public class bar2 : MonoBehaviour {

	public static bool playerHealth;
}
