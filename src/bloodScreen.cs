using UnityEngine;

public class bloodScreen : MonoBehaviour {

	public GameObject blodScreen;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The overlay stays on while any object tagged "chunks" exists, and this is checked every
		// frame.
		if(GameObject.FindWithTag("chunks")){
			blodScreen.SetActive(true);
		}else{

			blodScreen.SetActive(false);
		}
	}
}//bloodScreen
