using UnityEngine;
using System.Collections;

/// <summary>
/// The enemies' gun effect, as in gunparticles and its siblings: spawns a copy of chunks at
/// position, then waits period seconds. check is static per class T, so all instances of one
/// gunparticlesN share one cooldown.
/// </summary>
public class gunparticlesSpawner<T> : MonoBehaviour {

	public GameObject chunks;
	public GameObject position;
	public static bool check = true;

	protected virtual float period {
		get { return 0.5f; }
	}

	// Statics outlive scene loads, so Start resets the flag.
	void Start () {
		check = true;
	}

	// If the instance that cleared check goes before its wait ends, the shared cooldown ends here.
	void OnDisable () {
		check = true;
	}

	void Update () {
		if (check == true)
		{
			Instantiate (chunks, position.transform.position, position.transform.rotation);
			check = false;
			StartCoroutine ("particleStart3");
		}
	}

	private IEnumerator particleStart3 ()
	{
		yield return new WaitForSeconds (period);
		check = true;
	}
}
