using UnityEngine;
using System.Collections;

public class gernatee : MonoBehaviour {

	public GameObject chunks;
	public GameObject clone;
	public static bool geernadestart;
	/// <summary>
	/// Per grenade, so each gernatee runs its own countdown once.
	/// </summary>
	public bool chunkstart = false;
	public AudioClip blast;

	// Use this for initialization
	void Start () {
		geernadestart = false;
		chunkstart = false;
	}
	
	// Update is called once per frame
	void Update () {

		// This runs the countdown once. The flag is set right after, so later frames skip it.
		if (chunkstart == false)
		{
			StartCoroutine("chunksstart");
			chunkstart = true;
			geernadestart = true;
		}
	}

	/// <summary>
	/// Timeline: the blast spawns and plays at 1.5 s, and the grenade hides at 3.0 s. Deactivating
	/// the object also stops this coroutine.
	/// </summary>
	private IEnumerator chunksstart ()
	{
		yield return new WaitForSeconds (1.5f);
		clone = Instantiate (chunks, transform.position, transform.rotation) as GameObject;

		GetComponent<AudioSource>().clip = blast;
		GetComponent<AudioSource>().PlayOneShot(blast);

		// geernadestart is true only between the throw and the blast.
		geernadestart = false;
		yield return new WaitForSeconds (1.5f);
		transform.gameObject.SetActive(false);
	}
}
