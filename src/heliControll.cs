using UnityEngine;

/// <summary>
/// Empty flight component; Start and Update do nothing yet.
/// </summary>
public class heliControll : MonoBehaviour {
	public heliControll() {
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
