using UnityEngine;

/// <summary>
/// Flags the detectors raise for the melee levels: an enemy or the arrested player can be punched,
/// and the police animation is due.
/// </summary>
public class enemyDetector : MonoBehaviour {

	public static bool canPunch;
	public static bool canPunch2;
	public static bool aniController;
}
