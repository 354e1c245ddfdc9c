using UnityEngine;

/// <summary>
/// Holds four scene references assigned in the inspector for the tutorial scene.
/// </summary>
public class tutorial : MonoBehaviour {
	public GameObject player,enemystart,gernade,btnnext;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 
	}
}
