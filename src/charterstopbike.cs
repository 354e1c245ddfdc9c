/*
 * Walks an object back and forth along the child waypoints of pathsGiven, as charterstop does, but
 * a 3-unit forward raycast that hits a collider tagged "enemystop" only disables this component,
 * which parks the object. Its static lifeBarChecker is separate from charterstop's and is reset in
 * Start and cleared on any other hit.
 */
using UnityEngine;

public class charterstopbike : MonoBehaviour
{

	public float speed;
	GameObject playerCar;
	RaycastHit hit;
	Ray ray;
	
	public GameObject[] Targets;
	public GameObject pathsGiven;
	
	
	
	bool isComplete = false;
	int counter;

	Vector3 frontoffSets;

	bool isCollideWithPoliceCar;

	GameObject temp;
	static public bool lifeBarChecker = false;
	
	static float timeSpawn;
	
	

	// Use this for initialization
	void Start () {
		
		lifeBarChecker = false;
		
		lifeBarChecker = false;
		timeSpawn = 0;
	
// pathsGiven needs at least one child, or Targets[counter] in Move throws.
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
		
		if(Physics.Raycast(transform.position + new Vector3(frontoffSets.x , frontoffSets.y , frontoffSets.z), fwd, out hit, 3f))
		{
			if(hit.collider.tag == "enemystop")
			{
					// With the component disabled, Update no longer runs and the object stays
					// where it stopped.
					gameObject.GetComponent<charterstopbike>().enabled = false;
			}
			else
			{
				Move();
				lifeBarChecker = false;
				
			}
		}
		
		
		
		
		
		else
		{
			Move();
			
			
			
			
		}
	}
	
	/// <summary>
	/// Ping-pong over Targets: indices climb to the last waypoint, isComplete then walks them back
	/// down to 0, and the cycle repeats (0, 1, 2, 1, 0 with three waypoints).
	/// </summary>
	public void Move()
	{
		if(isCollideWithPoliceCar == false)
		{
			transform.position = Vector3.MoveTowards(transform.position, Targets[counter].transform.position, speed * Time.deltaTime);
			
			
			transform.LookAt(new Vector3(Targets[counter].transform.position.x, transform.position.y, Targets[counter].transform.position.z));
			
			
			if(Vector3.Distance(Targets[counter].transform.position, transform.position) < 0.1f && isComplete == false)
			{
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
