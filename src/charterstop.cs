/*
 * Walks an object back and forth along the child waypoints of pathsGiven until a 3-unit forward
 * raycast hits a collider tagged "enemystop", then stops it for good and arms it. Start builds
 * Targets, and Update either calls Move or, on an "enemystop" hit, enables a LookAtTarget, one
 * gunparticles component chosen by the int field tag, sometimes an "attack" animation, and the
 * AudioSource, then disables this component. The static lifeBarChecker is shared by every instance
 * of this class: a stop sets it true and a move past any other hit sets it false.
 */
using UnityEngine;

public class charterstop : MonoBehaviour
{

	/// <summary>
	/// World units per second; Move multiplies it by Time.deltaTime, so the step is frame-rate
	/// independent (speed 2 at 60 fps moves about 0.033 per frame).
	/// </summary>
	public float speed;
	GameObject playerCar;
	RaycastHit hit;
	Ray ray;

	/// <summary>
	/// Read only when the loaded scene index is 150, where its charterstop component is enabled and
	/// this object is deactivated. It must carry a charterstop component.
	/// </summary>
	public GameObject hammer;
	
	/// <summary>
	/// Public, but Start always replaces it with the children of pathsGiven in hierarchy order, so
	/// values set in the Inspector are lost.
	/// </summary>
	public GameObject[] Targets;
	public GameObject pathsGiven;
	
	/// <summary>
	/// Inside this class the name tag means this int, not the GameObject's string tag;
	/// hit.collider.tag below is still the string tag. Values 1 to 40 pick a weapon set; any other
	/// value enables no weapon, but the audio, flag and self-disable steps still run.
	/// </summary>
	public int tag;
	
	
	/// <summary>
	/// Patrol direction for Move: false while walking toward the last waypoint, true while walking
	/// back toward the first.
	/// </summary>
	bool isComplete = false;
	/// <summary>
	/// Index into Targets of the waypoint currently being walked to.
	/// </summary>
	int counter;

	Vector3 frontoffSets;

	/// <summary>
	/// While true, Move leaves the object where it is.
	/// </summary>
	bool isCollideWithPoliceCar;

	GameObject temp;
	/// <summary>
	/// Static, so one value is shared by all instances of this class and is separate from
	/// charterstopbike.lifeBarChecker.
	/// </summary>
	static public bool lifeBarChecker = false;
	
	static float timeSpawn;
	
	

	// Use this for initialization
	void Start () {
		
		// Because the flag is static, any instance that starts clears it for every other instance
		// too.
		lifeBarChecker = false;
		
		lifeBarChecker = false;
		timeSpawn = 0;
	
// pathsGiven needs at least one child: with none, Targets has length 0 and Targets[counter] in
// Move throws IndexOutOfRangeException.
Targets = new GameObject[pathsGiven.transform.childCount];
		for(int i = 0; i<pathsGiven.transform.childCount; i++)
		{
			Targets[i] = pathsGiven.transform.GetChild(i).gameObject;
		}
	
		counter = 0;
		
	}
	
	// Update is called once per frame
	void Update () {

		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(transform.position + new Vector3(frontoffSets.x , frontoffSets.y, frontoffSets.z), fwd, Color.red);
		
		// The ray starts at the object's position plus frontoffSets and reaches at most 3 units
		// along the object's local forward axis; hit receives the nearest collider.
		if(Physics.Raycast(transform.position + new Vector3(frontoffSets.x , frontoffSets.y , frontoffSets.z), fwd, out hit, 3f))
		{
			if(hit.collider.tag == "enemystop")
			{
				
				
				
				// In this scene the whole object is switched off, so no weapon, audio or
				// lifeBarChecker change happens here.
				if(Application.loadedLevel == 150)
				{
					gameObject.SetActive(false);
					hammer.GetComponent<charterstop>().enabled = true;
				}
				
				else
				{
				// The tags repeat in blocks of ten, and tag n enables gunparticles(n-1), with tag
				// 1 using gunparticles. The first two of each block aim child 5, the third,
				// fourth, ninth and tenth aim child 0, and the fifth to eighth aim the object
				// itself and play "attack". For example, tag 12 enables gunparticles11 and the
				// LookAtTarget on child 5.
				if(tag == 1)
				{
					transform.GetChild(5).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles>().enabled = true;
					
				}
					else if(tag == 2)
				{
					transform.GetChild(5).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles1>().enabled = true;
				}

				else if(tag == 3)
				{
					gameObject.GetComponent<gunparticles2>().enabled = true;
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
				}

				else if(tag == 4)
				{
					gameObject.GetComponent<gunparticles3>().enabled = true;
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
				}


				else if(tag==5)
				{
					// This and the other self-aiming tags need an Animation component on this
					// object that has an "attack" clip; CrossFade blends into it.
					gameObject.GetComponent<gunparticles4>().enabled = true;
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
				}

				else if(tag==6)
				{
					gameObject.GetComponent<gunparticles5>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
					
					gameObject.GetComponent<LookAtTarget>().enabled = true;
				}
				else if(tag==7)
				{
					gameObject.GetComponent<gunparticles6>().enabled = true;
				
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					
					this.GetComponent<Animation> ().CrossFade ("attack");

				}
				else if(tag==8)
				{
					gameObject.GetComponent<gunparticles7>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
					
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					
				}
				else if(tag==9)
				{
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles8>().enabled = true;
				}
				else if(tag==10)
				{
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles9>().enabled = true;
				}
				
				
				
				else if(tag == 11)
				{
					transform.GetChild(5).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles10>().enabled = true;
				}
				
				
					else if(tag == 12)
				{
					transform.GetChild(5).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles11>().enabled = true;
				}

				else if(tag == 13)
				{
					gameObject.GetComponent<gunparticles12>().enabled = true;
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
				}

				else if(tag == 14)
				{
					gameObject.GetComponent<gunparticles13>().enabled = true;
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
				}

				else if(tag==15)
				{
					gameObject.GetComponent<gunparticles14>().enabled = true;
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
				}

				else if(tag==16)
				{
					gameObject.GetComponent<gunparticles15>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
					
					gameObject.GetComponent<LookAtTarget>().enabled = true;
				}
				else if(tag==17)
				{
					gameObject.GetComponent<gunparticles16>().enabled = true;
				
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					
					this.GetComponent<Animation> ().CrossFade ("attack");

				}
				else if(tag==18)
				{
					gameObject.GetComponent<gunparticles17>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
					
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					
				}
				else if(tag==19)
				{
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles18>().enabled = true;
				}
				else if(tag==20)
				{
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles19>().enabled = true;
				}
				
				
				
				else if(tag == 21)
				{
						transform.GetChild(5).GetComponent<LookAtTarget>().enabled = true;
						gameObject.GetComponent<gunparticles20>().enabled = true;
				}
				
				
					else if(tag == 22)
				{
					transform.GetChild(5).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles21>().enabled = true;
				}

				else if(tag == 23)
				{
					gameObject.GetComponent<gunparticles22>().enabled = true;
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
				}

				else if(tag == 24)
				{
					gameObject.GetComponent<gunparticles23>().enabled = true;
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
				}

				else if(tag==25)
				{
					gameObject.GetComponent<gunparticles24>().enabled = true;
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
				}

				else if(tag==26)
				{
					gameObject.GetComponent<gunparticles25>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
					
					gameObject.GetComponent<LookAtTarget>().enabled = true;
				}
				else if(tag==27)
				{
					gameObject.GetComponent<gunparticles26>().enabled = true;
				
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					
					this.GetComponent<Animation> ().CrossFade ("attack");

				}
				else if(tag==28)
				{
					gameObject.GetComponent<gunparticles27>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
					
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					
				}
				else if(tag==29)
				{
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles28>().enabled = true;
				}
				else if(tag==30)
				{
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles29>().enabled = true;
				}
				
				
				
				else if(tag == 31)
				{
						transform.GetChild(5).GetComponent<LookAtTarget>().enabled = true;
						gameObject.GetComponent<gunparticles30>().enabled = true;
				}
				
				
					else if(tag == 32)
				{
					transform.GetChild(5).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles31>().enabled = true;
				}

				else if(tag == 33)
				{
					gameObject.GetComponent<gunparticles32>().enabled = true;
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
				}

				else if(tag == 34)
				{
					gameObject.GetComponent<gunparticles33>().enabled = true;
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
				}
				
				
				else if(tag==35)
				{
					gameObject.GetComponent<gunparticles34>().enabled = true;
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
				}

				else if(tag==36)
				{
					gameObject.GetComponent<gunparticles35>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
					
					gameObject.GetComponent<LookAtTarget>().enabled = true;
				}
				else if(tag==37)
				{
					gameObject.GetComponent<gunparticles36>().enabled = true;
				
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					
					this.GetComponent<Animation> ().CrossFade ("attack");

				}
				else if(tag==38)
				{
					gameObject.GetComponent<gunparticles37>().enabled = true;
					this.GetComponent<Animation> ().CrossFade ("attack");
					
					gameObject.GetComponent<LookAtTarget>().enabled = true;
					
				}
				else if(tag==39)
				{
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles38>().enabled = true;
				}
				else if(tag==40)
				{
					transform.GetChild(0).GetComponent<LookAtTarget>().enabled = true;
					gameObject.GetComponent<gunparticles39>().enabled = true;
				}
				
				
				
				
				// Every non-150 stop ends here, whatever the tag matched.
				gameObject.GetComponent<AudioSource>().enabled = true;
				lifeBarChecker = true;
				
				// Disabling this component stops Update, so the stop logic runs once and the
				// object stays parked unless something re-enables it.
				gameObject.GetComponent<charterstop>().enabled = false;
				}
				
			}
			else
			{
				// Something other than a stop marker is in front, so the walker keeps going and
				// clears the shared flag.
				Move();
				lifeBarChecker = false;
				
			}
		}
		
		
		
		
		
		else
		{
			// Nothing was hit, so the walker moves and lifeBarChecker is left as it was.
			Move();
			
			
			
			
		}
	}
	
	/// <summary>
	/// Ping-pong patrol over Targets. With three waypoints the visit order is 0, 1, 2, 1, 0, 1,
	/// ...: reaching index 2 sets isComplete, the next call sees it still in range and steps back
	/// to 1, and reaching 0 clears isComplete so the walk goes forward again.
	/// </summary>
	public void Move()
	{
		if(isCollideWithPoliceCar == false)
		{
			// MoveTowards never overshoots, so the object ends exactly on the waypoint and the 0.1
			// distance test below is met.
			transform.position = Vector3.MoveTowards(transform.position, Targets[counter].transform.position, speed * Time.deltaTime);
			
			
			// Aims at the waypoint at the object's own height, so the object only turns about the
			// vertical axis.
			transform.LookAt(new Vector3(Targets[counter].transform.position.x, transform.position.y, Targets[counter].transform.position.z));
			
			
			if(Vector3.Distance(Targets[counter].transform.position, transform.position) < 0.1f && isComplete == false)
			{
				// With one waypoint, counter stays 0 and the walker stays on it.
				if(counter == Targets.Length-1)
				{
					isComplete = true;
				}
				
				else
				{
					counter++;
				}
				
			}
			
			else if(isComplete == true && Vector3.Distance(Targets[counter].transform.position, transform.position) < 0.1f)
			{
				// The guard keeps counter at 0 or above.
				if(counter > 0) counter--;
				
				if(counter == 0)
				{
					isComplete = false;
				}
			}
			
		}
		else
		{
			
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
	}
}
