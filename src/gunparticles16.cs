using UnityEngine;
using System.Collections;

public class gunparticles16 : MonoBehaviour {

	public GameObject chunks;
	public GameObject clone;
	public GameObject position;
	public GameObject ourplayer;
	/// <summary>
	/// check is static, so all instances of this class share one cooldown. Only one of them spawns
	/// per cycle.
	/// </summary>
	public static bool playerlife;
	public static bool check = true;

	// Use this for initialization
	void Start () {
		check = true;
		playerlife = false;

	}
	
	// If the instance that cleared check goes before its wait ends, the shared cooldown ends here.
	void OnDisable () {
		check = true;
	}
	
	// Update is called once per frame
	void Update () {


		if (check == true) 
		{			
			// Spawns first and then starts the cooldown, so there is one effect per 0.5 s cycle.
			clone = Instantiate (chunks, position.transform.position, position.transform.rotation) as GameObject;
			check = false;
			StartCoroutine ("particleStart3");
		}

	}
	private IEnumerator particleStart3 ()
	{
		yield return new WaitForSeconds (0.5f);
		check = true;
	}
	private IEnumerator particleStart2 ()
	{
		yield return new WaitForSeconds (0.1f);
		clone = Instantiate (chunks, position.transform.position, position.transform.rotation) as GameObject;
	}
	private IEnumerator particleStart ()
	{
		// The bound is inclusive, so this makes 101 spawns, 0.5 s apart, over about 50.5 s.
		for (int i = 0; i <= 100; i++)
		{
			yield return new WaitForSeconds (0.5f);
			print ("fireeeeeee");
			clone = Instantiate (chunks, position.transform.position, position.transform.rotation) as GameObject;
		}
	}

}
