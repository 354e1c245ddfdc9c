/*
 * Fires a bullet from the spawner's position and rotation when Return is pressed, at most once per
 * 0.5 seconds, with velocity 100 along this object's forward axis.
 */
using UnityEngine;

public class EnemybulletShooter : MonoBehaviour {
	public Transform spawner;
	public Transform bullet;
	private float lastFireTime;
	// Use this for initialization
	void Start () {
		// Timing starts at scene start, so the first shot is possible only after 0.5 seconds.
		lastFireTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("return"))
		{
			if((lastFireTime+ 0.5f) < Time.time)
			{
				GameObject go = (GameObject)Instantiate(bullet.gameObject, spawner.transform.position, spawner.transform.rotation);
				go.GetComponent<Rigidbody>().velocity = transform.forward *100;
				
				lastFireTime = Time.time;
			}
			
		}
			
	}
}
