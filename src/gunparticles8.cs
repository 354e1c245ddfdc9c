/*
 * When check is true, Update spawns a copy of chunks at position's place and rotation, clears
 * check and starts particleStart3. That coroutine sets check again after 2.8 seconds. check is
 * static, so every instance of this class shares one cooldown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class gunparticles8 : MonoBehaviour
{
	
	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
	public GameObject ourplayer;
	public static bool playerlife;

	void Start ()
	{
		check = true;
		playerlife = false;
	}

	/// <summary>
	/// Restores check in case this instance's wait was cut short.
	/// </summary>
	void OnDisable ()
	{
		check = true;
	}

	public static bool check = true;
	void Update ()
	{
		
		if (check) {
			clone = (GameObject)Instantiate (chunks, position.transform.position, position.transform.rotation);
			check = false;
			StartCoroutine ("particleStart3");
		}
	}
	IEnumerator particleStart3 ()
	{
		yield return new WaitForSeconds (2.8f);
		check = true;

	}

	IEnumerator particleStart2 ()
	{
		yield return new WaitForSeconds (2.0f);
		clone = (GameObject)Instantiate (chunks, position.transform.position, position.transform.rotation);
	}

	IEnumerator particleStart ()
	{
		for (var i=0; i<=100; i++) {
			yield return new WaitForSeconds (2.8f);
			print ("fireeeeeee");
			clone = (GameObject)Instantiate (chunks, position.transform.position, position.transform.rotation);
		}
	}
}
