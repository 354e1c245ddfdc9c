using UnityEngine;
using System.Collections;

public class PlayerDetector3 : MonoBehaviour
{
	
	public static float distance;
	public GameObject player;
	public int tag;
	bool isFailing;
	
	// Use this for initialization
	void Start ()
		{
		distance = 5f;
		}
	
	// Update is called once per frame
	void Update ()
		{
		distance = Vector3.Distance (player.transform.position, transform.position);
		// Within 6 units the failure sequence begins once: a hit message after one second, then the
		// failed dialog ten seconds later.
		if (distance <= 6 && !isFailing) {
						isFailing = true;
						StartCoroutine ("levelFial");
				}
		
		}

	IEnumerator levelFial()
		{

		yield return new WaitForSeconds(1);
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("hit");
		yield return new WaitForSeconds(10);
		Time.timeScale=0;
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();


		}
}
