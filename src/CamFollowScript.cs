/*
 * Moves the camera along the looping iTween path "camFollow" over 200 seconds while turning it
 * each frame toward target.
 */
using UnityEngine;

public class CamFollowScript : MonoBehaviour {

    public GameObject target;
    // Use this for initialization
    void Start () {

        iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("camFollow"), "time", 200, "looptype", iTween.LoopType.loop));
	
	}
	
	// Update is called once per frame
	void Update () {

        Quaternion targetRotation = Quaternion.LookRotation(target.transform.position - transform.position);
        // Slerp by deltaTime*2 eases the turn instead of snapping to it.
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2);
	
	}

  

}
