/*
 * Makes an object turn toward and walk at the object tagged "Player", based on the distance
 * measured each frame. range and range2 are both 10, so the turn-only first branch matches only at
 * exactly 10 units. stop keeps its default of 0 here.
 */
using UnityEngine;

public class EnemyMovement : MonoBehaviour
{
	 Transform target;
	float stop ;
	private Transform myTransform;
	float moveSpeed = 3;
	float rotationSpeed = 3f ;
	float range = 10;
	float range2 = 10;
	
	void Awake()
	{
		myTransform = transform;
	}
	
	void Start()
	{
		 target = GameObject.FindWithTag("Player").transform;
	}
	
	void Update()
	{
		//rotate to look at player
		
		
		float distance = Vector3.Distance(myTransform.position,target.position);
		
		// Branch order matters: at exactly 10 units the first branch wins, so the object turns
		// without moving.
		if(distance <= range2 && distance >= range)
		{
			// Slerp with t = 3 * deltaTime covers about 5% of the remaining angle per frame at 60
			// fps, so turning slows as the object nears its target facing.
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		}
		else if(distance <= range && distance > stop)
		{
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
			// The object moves along its current forward vector, not straight at the player, so it
			// curves in while still turning.
			myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
		}
		else if(distance <= stop)
		{
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		}
	}
}
