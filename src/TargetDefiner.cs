/*
 * Casts a 100-unit ray each frame along this object's forward from its position plus frontoffSets,
 * and stores the hit point of anything not tagged Bullet in destroyOnCollision.targetPoint; with
 * no hit the last stored point stays.
 */
using UnityEngine;

public class TargetDefiner : MonoBehaviour {
private RaycastHit hit,lefthit,ritehit,backhit     ;
private Ray ray;
public Vector3 frontoffSets,leftoffSets,riteoffSets,backoffSets;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

        Vector3 direction = transform.TransformDirection(Vector3.forward * 100);

        Debug.DrawRay(transform.position + new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), direction, Color.red);
        if (Physics.Raycast(transform.position + new Vector3(frontoffSets.x, frontoffSets.y, frontoffSets.z), direction, out hit, 100))
        {
            print(hit.collider.name);
            if (hit.collider.tag != "Bullet")
            {
                destroyOnCollision.targetPoint = hit.point;
            }
            
        } 
	


	}

}
