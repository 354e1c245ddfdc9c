/*
 * Makes one enemy chase the hero and punch it at close range. Each frame, a forward ray looks for
 * another enemy in the way, and the distance to the hero selects idle handling by CharterScript,
 * walking, or attacking. AttackOnHero loops punches, and each punch starts herohit, which counts
 * the hit in herohealth.lifecount and shows the hero's reaction or death, with death leading to
 * lvlfailed. Moving out of range stops both attack coroutines, and heroattack.enemykilled14 turns
 * the component off.
 */
using UnityEngine;
using System.Collections;
public class attacking14: MonoBehaviour
{
	public GameObject hero;
	public GameObject mainCamera;
	Animation anim;
	
	private float speed = 0.5F;
	
	/// <summary>
	/// Shared by all instances because it is static; a detected Enemy sets it, and enemcheck resets
	/// it after two seconds.
	/// </summary>
	static bool b_enemychecker;
RaycastHit hit;
RaycastHit lefthit;
RaycastHit ritehit;
RaycastHit backhit;
Vector3 frontoffSets;
Vector3 leftoffSets;
Vector3 riteoffSets;
Vector3 backoffSets;
Ray ray;
	
	public GameObject raycube;
	bool b_attackChecker;
	public static bool firstattack;
	static int lifeCount;
	static bool b_death;

	public AudioClip hitsound;
	public AudioClip attacksound;


void Start ()
{
	
	b_attackChecker=false;
	lifeCount=0;
	b_enemychecker=false;
	b_death=false;
	firstattack=false;
	
}	
	
static float distance=0;
void Update()
    {
		if(heroattack.enemykilled14==false)
{

				Vector3 fwd = raycube.transform.TransformDirection(Vector3.forward*1);
				Debug.DrawRay (raycube.transform.position+(new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z)), fwd,Color.red); 
			// The cast reaches only one unit, and a miss keeps the earlier flag value.
			if( Physics.Raycast (raycube.transform.position+(new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z)), fwd, out hit, 1))
			{
					if(hit.collider.tag=="Enemy")
					{print ("ok");
						b_enemychecker=true;
						StartCoroutine("enemcheck");
					}
					else
					{
						b_enemychecker=false;
					}
			}
			
	distance = Vector3.Distance(transform.position, hero.transform.position);  //calculate distance







// CharterScript is disabled while this enemy pursues the hero and is enabled again in the else
// branch.
if(distance <= 15 && b_enemychecker==false)
	{

// For example, speed 0.5 over a 0.02 s frame moves the enemy 0.01 units toward the hero.
float step = speed * Time.deltaTime;
transform.gameObject.GetComponent<CharterScript>().enabled=false;
		transform.LookAt(hero.transform.position);

	
if(distance<0.4)
	{
 	// The flag makes AttackOnHero start once per approach instead of once per frame.
 	if(b_attackChecker==false)
 	{
			b_attackChecker=true;
// run attack animation
	GetComponent<Animation>().CrossFade("idle");
		StartCoroutine("AttackOnHero");
	}
			
}
else
	{
		b_attackChecker=false;
	GetComponent<Animation>().CrossFade("walk");
		transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, step);
		// Stopping by string works because both coroutines were started by string.
		StopCoroutine("AttackOnHero");
		 StopCoroutine("herohit");
	}
	}
else
	{
	b_attackChecker=false;
	transform.gameObject.GetComponent<CharterScript>().enabled=true;
		GetComponent<Animation>().CrossFade("walk");
			StopCoroutine("AttackOnHero");
		 StopCoroutine("herohit");
		}
}
else
{
			StopCoroutine("AttackOnHero");
		 StopCoroutine("herohit");
	this.transform.gameObject.GetComponent<attacking14>().enabled=false;
}
}
IEnumerator AttackOnHero() {
	// Each round waits 1.3 s, or 3 s when firstattack is set, so 25 uninterrupted rounds last
	// about 32.5 s or 75 s.
	for (int i=0;i<25;i++)
{
	print("i"+i);
if(firstattack==false)
{
yield return new WaitForSeconds(1.3f);
GetComponent<AudioSource>().clip= attacksound;
     GetComponent<AudioSource>().PlayOneShot(attacksound);
}
else if(firstattack==true)
{
yield return new WaitForSeconds(3f);
GetComponent<AudioSource>().clip= attacksound;
     GetComponent<AudioSource>().PlayOneShot(attacksound);
}
GetComponent<Animation>().CrossFade("punch");
	StartCoroutine("herohit");
	}
}


IEnumerator herohit() 
{
	yield return new WaitForSeconds(0.2f);
	anim=hero.gameObject.GetComponent<Animation>();
	herohealth.lifecount=herohealth.lifecount+1;
	// This reads the class's static lifeCount, which Start sets to 0, not herohealth.lifecount.
	if (lifeCount <=4)
     {
	hero.transform.GetComponent<Animation>().CrossFade("react");
	anim["react"].speed = 0.2f;	
		     GetComponent<AudioSource>().clip= hitsound;
     GetComponent<AudioSource>().PlayOneShot(hitsound);
     
     if(animationsControl.alarmOn==true)
     {
		yield return new WaitForSeconds(0.25f);
		
	}  
	else
	{
		yield return new WaitForSeconds(0.5f);
	}
	hero.transform.GetComponent<Animation>().CrossFade("idle");
	}
	 if (lifeCount ==5)
	  					{ 
	hero.transform.GetComponent<Animation>().CrossFade("death");
StartCoroutine("lvlfailed");

}

}
IEnumerator lvlfailed()
{
// The wait of one second separates the death animation from the Dia_Failed dialog.
yield return new WaitForSeconds(1f);
	mainCamera.GetComponent<GameDialogs>().Dia_Failed();
}
IEnumerator enemcheck()
{
yield return new WaitForSeconds(2f);
b_enemychecker=false;
}
}
