/*
 * Drives a dog that chases the player and pounces on them in scenes 5, 6 and 9. Update measures
 * the distance to the player every frame and picks a chase branch, an attack branch or a
 * far-distance branch. The static deathcheck latches on the first attack, so every later frame
 * skips all three branches until Start runs again. Because it is static, one attack stops every
 * DogController1 instance. An attack zeroes the shared bar.lifeScale.x and starts DogAttack, which
 * sets bar.barstop one second later.
 */
using UnityEngine;
using System.Collections;

public class DogController1 : MonoBehaviour
{
	public Transform player;
	public float distancedog ;
	/// <summary>
	/// Chase speed in units per second. It is scaled by Time.deltaTime, so at 60 fps the dog steps
	/// about 2 / 60 ≈ 0.033 units per frame.
	/// </summary>
	float speed = 2.0f;
    public bool runcheck;
	public bool attackcheck;
	/// <summary>
	/// Static, so one value is shared by all instances and it survives a scene load; that is why
	/// Start sets it back to false.
	/// </summary>
	public static  bool deathcheck = false;
	
	
	
	void Start ()
{
	distancedog =0;
	runcheck=(false);
	attackcheck=(false);
	// Without this reset, an attack in an earlier scene would leave deathcheck true and the dog
	// would never move.
	deathcheck = (false);
	
	}
	
	
	void Update ()
{
	// The three scene blocks differ only in attack range (3.5 in scenes 5 and 9, 2.8 in scene 6)
	// and in the extra player and UI changes that scene 6 makes.
	if(Application.loadedLevel ==5)
{
		
		// Largest step MoveTowards may take this frame. MoveTowards never overshoots, so the dog
		// lands on the player's position rather than passing it.
		float refdist = speed* Time.deltaTime ;
		
		distancedog =Vector3.Distance(player.transform.position,transform.position);
		
		// At 3.5 units or less, both this test and the attack test below pass in the same frame.
		// The run crossfade is therefore issued and then stopped straight away.
		if (distancedog <= 50.0f && !runcheck && !deathcheck) 
		{
			 transform.LookAt(player.transform.position);
            
			transform.position = Vector3.MoveTowards(transform . position ,player.transform.position,refdist)   ;
			
			GetComponent<Animation>().CrossFade ( "run" );
			
			
}

		 // Fires once: setting deathcheck and attackcheck makes this test and the chase test fail
		 // on every later frame.
		 if (distancedog <= 3.5f && !attackcheck  && !deathcheck)
		{
			deathcheck = true;
			
			runcheck=(true);
			GetComponent<Animation>().Stop ("run") ;
			
			attackcheck=(true);
			transform.LookAt(player.transform.position);
			GetComponent<Animation>().CrossFade ( "jump" );
			
			// bar.lifeScale.x is zeroed at the moment of the pounce. bar.barstop waits one second in
			// DogAttack so the jump animation plays first.
			bar.lifeScale.x=0;
			StartCoroutine ("DogAttack");
			
		}
		if( runcheck && distancedog >50.00f && !deathcheck)
		{
			deathcheck = true;
			
			transform.position = Vector3.MoveTowards(transform . position ,player.transform.position,refdist)   ;
			GetComponent<Animation>().CrossFade ( "run" );
			
			
			
		}
		
    }
	
	
if(Application.loadedLevel ==6)
{
		
		float refdist = speed* Time.deltaTime ;
		
		distancedog =Vector3.Distance(player.transform.position,transform.position);
		
		if (distancedog <= 50.0f && !runcheck && !deathcheck) 
		{
			 transform.LookAt(player.transform.position);
            
			transform.position = Vector3.MoveTowards(transform . position ,player.transform.position,refdist)   ;
			
			GetComponent<Animation>().CrossFade ( "run" );
			
			
}

		 // In scene 6 the dog must get closer, to 2.8 units. The attack also plays the player's
		 // "death" animation and hides children 40 and 41 of the object tagged "ui". GetChild
		 // throws if that object has fewer children.
		 if (distancedog <= 2.8f && !attackcheck  && !deathcheck)
		{
			deathcheck = true;
			
			runcheck=(true);
			GetComponent<Animation>().Stop ("run") ;
			
			attackcheck=(true);
			transform.LookAt(player.transform.position);
			GetComponent<Animation>().CrossFade ( "jump" );
			player.GetComponent<Animation>().CrossFade ( "death" );
			
			bar.lifeScale.x=0;
			GameObject.FindWithTag ("ui").transform.GetChild (40).gameObject.SetActive (false);
			GameObject.FindWithTag ("ui").transform.GetChild (41).gameObject.SetActive (false);
			StartCoroutine ("DogAttack");
			
		}
		if( runcheck && distancedog >50.00f && !deathcheck)
		{
			deathcheck = true;
			
			transform.position = Vector3.MoveTowards(transform . position ,player.transform.position,refdist)   ;
			GetComponent<Animation>().CrossFade ( "run" );
			
			
			
		}
		
    }
	
	if(Application.loadedLevel ==9)
{
		
		float refdist = speed* Time.deltaTime ;
		
		distancedog =Vector3.Distance(player.transform.position,transform.position);
		
		if (distancedog <= 50.0f && !runcheck && !deathcheck) 
		{
			 transform.LookAt(player.transform.position);
            
			transform.position = Vector3.MoveTowards(transform . position ,player.transform.position,refdist)   ;
			
			GetComponent<Animation>().CrossFade ( "run" );
			
			
}

		 if (distancedog <= 3.5f && !attackcheck  && !deathcheck)
		{
			deathcheck = true;
			
			runcheck=(true);
			GetComponent<Animation>().Stop ("run") ;
			
			attackcheck=(true);
			transform.LookAt(player.transform.position);
			GetComponent<Animation>().CrossFade ( "jump" );
			
			bar.lifeScale.x=0;
			StartCoroutine ("DogAttack");
			
		}
		if( runcheck && distancedog >50.00f && !deathcheck)
		{
			deathcheck = true;
			
			transform.position = Vector3.MoveTowards(transform . position ,player.transform.position,refdist)   ;
			GetComponent<Animation>().CrossFade ( "run" );
			
			
			
		}
		
    }
	}
	
	 /// <summary>
	 /// WaitForSeconds uses scaled time, so while Time.timeScale is 0 bar.barstop stays unchanged.
	 /// </summary>
	 IEnumerator DogAttack()
	{
		yield return new WaitForSeconds(1.0f);
		bar.barstop =  true;
	}
	
}
