/*
 * Makes a walking character dance when it bumps into P1 or P2. The touched object is hidden,
 * charterscript2 is switched off and dancerun plays. A coroutine then restores walking after 3
 * seconds and shows p2 after a P1 hit, or p1 after a P2 hit.
 */
using UnityEngine;
using System.Collections;

public class DanceWalk : MonoBehaviour {

	// Use this for initialization
    public GameObject p1;
    public GameObject p2;
    
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Colliders are matched by object name, so other contacts are ignored; only the P2 branch
    /// stops walk3 explicitly before the crossfade.
    /// </summary>
    void OnCollisionEnter (Collision hit){
        if(hit.collider.name=="P1")
        {
            hit.gameObject.SetActive(false);
            GetComponent<charterscript2>().enabled = false;
            GetComponent<Animation>().CrossFade("dancerun");
            StartCoroutine("WalkAgain",hit);
        }

        if (hit.collider.name == "P2")
        {
            hit.gameObject.SetActive(false);
            GetComponent<charterscript2>().enabled = false;
            GetComponent<Animation>().Stop("walk3");
            GetComponent<Animation>().CrossFade("dancerun");
            
            StartCoroutine("WalkAgain2",hit);
        }
    }

    /// <summary>
    /// Re-enabling charterscript2 and then crossfading walk3 resumes movement and its animation in
    /// the same frame.
    /// </summary>
    IEnumerator WalkAgain(Collision hit) {
        yield return new WaitForSeconds(3);
        GetComponent<Animation>().Stop("dancerun");
        GetComponent<charterscript2>().enabled = true;
        GetComponent<Animation>().CrossFade("walk3");
        p2.SetActive(true);
    }

    IEnumerator WalkAgain2(Collision hit)
    {
        yield return new WaitForSeconds(3);
        GetComponent<Animation>().Stop("dancerun");
        GetComponent<charterscript2>().enabled = true;
        GetComponent<Animation>().CrossFade("walk3");
        p1.SetActive(true);
    }
}
