/*
 * Each frame, copies only the x coordinate of enemyDot onto this object and leaves its own y and z
 * unchanged.
 */
using UnityEngine;

public class EnemyDot : MonoBehaviour
	{

	public Transform enemyDot;


	public Vector3 vec;

	void Start()
	{
	}
	

	void Update()
	{
	
		vec.x = enemyDot.position.x;

		transform.position = new Vector3(vec.x, transform.position.y, transform.position.z);
	
	}
	
	}
