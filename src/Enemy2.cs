/*
 * An enemy plays its idle animation until the static FPSInputController.check equals 1. It then
 * faces the player and plays "Fire_standing". It also freezes its Rigidbody, disables
 * CharterScript and plays a shot sound with a spark. Every three seconds the Decrease coroutine
 * calls PlayerHealthScript.HealthReduce. Separately, each frame it refreshes a random wander
 * target on a timer and snaps onto ground tagged "scene" beneath it.
 */
using System.Collections;
using UnityEngine;

public  class Enemy2 : MonoBehaviour
{
    public Transform Myself;

    public string				animationPlay;
	public AudioClip[]			footstepSound;


	public Vector3 			targetPosition;
	public int timethink ;
	public Transform Target;
	RaycastHit hit;
	bool isHit;
	PlayerHealthScript PHS;
	public Transform fireSpark ;
	public bool fireSparkCheck;
	public AudioClip enemyshootingSound;
	public AudioClip playerHitSound;
	int timeSpark;
	public bool isPlayerStationary;

	Vector3 BoundLook;


    void Start()
    {
		isHit = false;
        Target = GameObject.FindGameObjectWithTag("Player").transform;
		PHS = FindObjectOfType(typeof(PlayerHealthScript)) as PlayerHealthScript;
		Myself.GetComponent<Animation>().CrossFade (animationPlay, .3f);

    }
	
	void Update()
	{

		// Using the enemy's own height keeps LookAt to a turn about the vertical axis. In firing
		// mode the player's height replaces it, so the enemy can also tilt toward the player.
		BoundLook = new Vector3(Target.position.x, Myself.transform.position.y, Target.position.z);

		if(FPSInputController.check == 1)
       {
			
			BoundLook = new Vector3(Target.position.x, Target.transform.position.y, Target.position.z);
		
			GetComponent<Animation>().Play ("Fire_standing");

            Myself.GetComponent<Rigidbody>().isKinematic = true;
			Myself.GetComponent<CharterScript>().enabled = false;


			// The shot clip restarts only after the previous one has finished, so the sound
			// repeats once per clip length while the fire animation plays.
			if (!GetComponent<AudioSource>().isPlaying && GetComponent<Animation>().isPlaying)
			{
				GetComponent<AudioSource>().clip =enemyshootingSound;
				GetComponent<AudioSource>().Play();
				Debug.Log("Out Side");
				if (fireSpark) 
				{
					fireSpark.gameObject.SetActive (true);

				}
			}


			transform.LookAt(BoundLook);
			
			// isHit stays true until Decrease finishes, so only one coroutine runs at a time. That
			// limits health loss to at most one HealthReduce call per three seconds.
			if(!isHit)
			{
				StartCoroutine ("Decrease");
				isHit = true;
			}

		}
		else
			Myself.GetComponent<Animation>().CrossFade (animationPlay, .3f);

        // timethink counts Update calls, not seconds. Random.Range with ints excludes the upper
        // bound, so it is 100 to 499 frames, about 1.7 to 8.3 seconds at 60 fps.
        if (timethink <= 0)
        {
            targetPosition = new Vector3(Random.Range(-200, 200), 0, Random.Range(-200, 200));
            timethink = Random.Range(100, 500);
        } else {
            timethink--;
        }


        if (Physics.Raycast(transform.position, -Vector3.up, out hit, 10)){

            if (hit.collider.tag == "scene")
		    {
                // The ray looks 10 units down. The offset 0.1 * deltaTime is tiny, about 0.0017
                // units at 60 fps, so the enemy sits almost exactly on the hit point.
                transform.position = hit.point + Vector3.up * 0.1f * Time.deltaTime;
		    }
        }

		if (CalculateDistance(transform.position , Target.position) > farDist && FPSInputController.check!=1)
		{

		}

			if (CalculateDistance(transform.position , Target.position) < farDist && !isHit)
		{

		}
	}


	public float CalculateDistance(Vector3 position, Vector3 target)
	{
		return Vector3.Distance(position, target);
	}
	
	public float farDist = 5.0f;
	
	IEnumerator Decrease()
	{
		yield return new WaitForSeconds(3.0f);
		PHS.HealthReduce();
        isHit = false;
	}
	
}
