using UnityEngine;

public class PlayerDetector2 : MonoBehaviour
{

	public static float distance;
	public GameObject player;
	public int tag;

	// Use this for initialization
	void Start ()
		{
		distance = 5f;
		}
	
	// Update is called once per frame
	void Update ()
		{
				// Only the enemy whose tag equals DetectEnemyNum.enemyTag2 updates the shared
				// distance and turns to face the player.
				if (tag == DetectEnemyNum.enemyTag2) {
						distance = Vector3.Distance (player.transform.position, transform.position);
						transform.GetComponent<LookAtTarget> ().enabled = true;
				} else {
						transform.GetComponent<LookAtTarget> ().enabled = false;
				}
		}
}
