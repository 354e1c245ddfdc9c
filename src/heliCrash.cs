/*
 * On hitting a collider tagged crash in build-index-4 scene, hides the fighter, then a second
 * later pauses the game and shows the failure dialog.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class heliCrash : MonoBehaviour {

    public GameObject fighter;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.collider.tag == "crash" && Application.loadedLevel == 4)
        {
            fighter.SetActive(false);
            StartCoroutine("Dai_Fail");
        }
    }

    IEnumerator Dai_Fail()
    {
        // The wait must precede pausing, since WaitForSeconds counts scaled time and would never
        // finish at timeScale zero.
        yield return new WaitForSeconds(1f);
        Time.timeScale = 0f;
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
    }
}
