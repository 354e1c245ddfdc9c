using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns a copy of chunks at position every 2.8 seconds. All instances of this class share the
/// static check flag, so they share one timer.
/// </summary>
public class gunparticles38 : MonoBehaviour
{
	
	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
	public GameObject ourplayer;
	public static bool playerlife;

	/// <summary>
	/// Statics outlive scene loads, so Start resets the flag. The first Update then spawns at once.
	/// </summary>
	void Start ()
	{
		check = true;
		playerlife = false;
	}

	// check stays false while one instance waits; if that instance goes before the wait ends, the
	// shared cooldown is ended here so the others spawn again.
	void OnDisable ()
	{
		check = true;
	}

	/// <summary>
	/// True means a spawn is due. Update clears it and particleStart3 sets it again after the
	/// delay.
	/// </summary>
	public static bool check = true;
	void Update ()
	{
		
		// Clearing check before the next frame limits this to one spawn per cycle. Cycle is the
		// spawn frame plus 2.8 s.
		if (check) {
			clone = (GameObject)Instantiate (chunks, position.transform.position, position.transform.rotation);
			check = false;
			// The coroutine is started by name, so renaming particleStart3 breaks the timer
			// without a compile error.
			StartCoroutine ("particleStart3");
		}
	}
	IEnumerator particleStart3 ()
	{
		// Scaled time: with Time.timeScale at 0 this wait never ends and spawning stops.
		yield return new WaitForSeconds (2.8f);
		check = true;

	}

	IEnumerator particleStart2 ()
	{
		// Single delayed spawn, 2 s after start.
		yield return new WaitForSeconds (2.0f);
		clone = (GameObject)Instantiate (chunks, position.transform.position, position.transform.rotation);
	}

	IEnumerator particleStart ()
	{
		// i runs 0 to 100 inclusive, so 101 spawns, one each 2.8 s, about 283 s in all.
		for (var i=0; i<=100; i++) {
			yield return new WaitForSeconds (2.8f);
			print ("fireeeeeee");
			clone = (GameObject)Instantiate (chunks, position.transform.position, position.transform.rotation);
		}
	}
}
