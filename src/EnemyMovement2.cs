/*
 * While the distance to the "Player" object lies between minRange and maxRange inclusive, faces
 * the player with LookAt and moves toward them at one unit per second.
 */
using UnityEngine;

public class EnemyMovement2 : MonoBehaviour
{
	 Transform target;
	 public int maxRange;
	 public int minRange;
	private Transform myTransform;
	
	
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
		 
        float distance = Vector3.Distance(myTransform.position,target.position);

        
        if (distance <= maxRange && distance >= minRange)
        {
            Debug.Log ("enemies close");
            transform.LookAt(target);
            // Translate works in local space by default, and LookAt has just aimed local forward
            // at the player, so the step heads straight at them.
            transform.Translate(Vector3.forward * Time.deltaTime);
        }
		
	}
}
