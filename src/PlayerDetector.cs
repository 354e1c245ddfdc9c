using UnityEngine;

/// <summary>
/// Enemy-side detector for DetectEnemyNum: the enemy whose tag equals DetectEnemyNum.enemyTag
/// faces the player.
/// </summary>
public class PlayerDetector : MonoBehaviour {

	public GameObject player;
	public int tag;

	void Update () {
		if (tag == DetectEnemyNum.enemyTag) {
			transform.GetComponent<LookAtTarget> ().enabled = true;
		} else {
			transform.GetComponent<LookAtTarget> ().enabled = false;
		}
	}
}
