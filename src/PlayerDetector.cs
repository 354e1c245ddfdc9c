using UnityEngine;

/// <summary>
/// Enemy-side detector for DetectEnemyNum: the enemy whose tag equals DetectEnemyNum.enemyTag
/// measures its distance to the player and faces it.
/// </summary>
public class PlayerDetector : MonoBehaviour {

	public static float distance;
	public GameObject player;
	public int tag;

	void Start () {
		distance = 5f;
	}

	void Update () {
		if (tag == DetectEnemyNum.enemyTag) {
			distance = Vector3.Distance (player.transform.position, transform.position);
			transform.GetComponent<LookAtTarget> ().enabled = true;
		} else {
			transform.GetComponent<LookAtTarget> ().enabled = false;
		}
	}
}
