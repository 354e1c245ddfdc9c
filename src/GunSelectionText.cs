/*
 * An empty component: its Start and Update do nothing.
 */
using UnityEngine;

public class GunSelectionText : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

}
