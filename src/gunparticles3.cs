using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns a copy of chunks at position every 2.8 seconds while enabled. check is static, so all
/// instances of this class share one cooldown.
/// </summary>
public class gunparticles3 : MonoBehaviour {

	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
	public GameObject ourplayer;
	public static bool playerlife;
	public static bool check = true;

	// Statics outlive scene loads, so Start resets them.
	void Start () {
		check = true;
		playerlife = false;
	}

	void Update () {
		if (check == true)
		{
			clone = Instantiate (chunks, position.transform.position, position.transform.rotation) as GameObject;
			check = false;
			StartCoroutine ("particleStart3");
		}
	}

	private IEnumerator particleStart3 ()
	{
		yield return new WaitForSeconds (2.8f);
		check = true;
	}
}
