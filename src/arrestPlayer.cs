/*
 * Stops an enemy once the player is within reach. Each frame it casts a one-unit ray forward from
 * the object's position plus frontoffSets, and a Player hit sets enemyDetector.canPunch2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class arrestPlayer : MonoBehaviour {
	RaycastHit hit ;
	RaycastHit lefthit;
	RaycastHit ritehit;
	RaycastHit backhit;
	Ray ray ;
	public static bool anicontroller=true;
	public Vector3 frontoffSets;
	public Vector3 leftoffSets;
	public Vector3 riteoffSets;
	public Vector3 backoffSets;
	public static bool enemyDetected ;
	// Use this for initialization
	void Start () {
		anicontroller=true;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		Vector3 fwd = transform.TransformDirection (Vector3.forward*1);
		
		Debug.DrawRay (transform.position+new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), fwd, Color.red);
		
		if (Physics.Raycast(transform.position+new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), fwd,out hit, 1f)&&hit.collider.tag=="Player") {
			
			print ("its Player....");
			enemyDetector.canPunch2=true;
			
			// anicontroller is static, so the switch from walking to facing the player happens
			// once across all instances until a Start resets it.
			if(anicontroller){
				transform.GetComponentInParent<CharacterController>().enabled=false;
				transform.GetComponentInParent<LookAtTarget>().enabled=true;
				transform.GetComponentInParent<Animation>().CrossFade("idle");
				anicontroller=false;}
			
			
		}
		
		

	}
}
