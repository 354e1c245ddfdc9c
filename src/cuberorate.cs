/*
 * Each frame, copies this object's rotation onto cube and shows gernade_Total_value in a TextMesh.
 * The gernade method spends one from that count and spawns the gernad prefab at one of four spawn
 * points.
 */
using UnityEngine;

public class cuberorate : MonoBehaviour {
	public GameObject cube;
	public GameObject clone;
	public GameObject gernad;
	public GameObject gernadepos1;
	public GameObject gernadepos2;
	public GameObject gernadepos3;
	public GameObject gernadepos4;
	

	int gernade_value;
	public int gernade_Total_value;
	public TextMesh countgernade;
	// Use this for initialization
	void Start () 
	{
		gernade_value=0;

		

	}
	
	// Update is called once per frame
	void Update () 
	{

		// Only rotation is copied; cube keeps its own position.
		cube.transform.rotation = this.transform.rotation;


		countgernade.text=gernade_Total_value.ToString();

	}


	/// <summary>
	/// When the count is above zero, takes one and spawns gernad 5 units above the spawn point
	/// chosen by excavatorselectionscript.bus (1 to 4), using that point's rotation. A bus value
	/// outside 1 to 4 still uses up a grenade but spawns nothing. At zero the call does nothing.
	/// </summary>
	void gernade
	()
	{
		if(gernade_Total_value>0)
		{
			
			gernade_Total_value--;
			print ("gernade");
			if (excavatorselectionscript.bus == 1) {
				

				// clone keeps only the most recent spawned instance.
				clone = Instantiate (gernad, new Vector3 (gernadepos1.transform.position.x, 
					                gernadepos1.transform.position.y + 5, gernadepos1.transform.position.z), 
					gernadepos1.transform.rotation)
					as GameObject;

			}
			if (excavatorselectionscript.bus == 2) {
				

				clone = Instantiate (gernad, new Vector3 (gernadepos2.transform.position.x, 
					                gernadepos2.transform.position.y + 5, gernadepos2.transform.position.z), 
					gernadepos2.transform.rotation)
					as GameObject;

			}
			if (excavatorselectionscript.bus == 3) {
				

				clone = Instantiate (gernad, new Vector3 (gernadepos3.transform.position.x, 
					                gernadepos3.transform.position.y + 5, gernadepos3.transform.position.z), 
					gernadepos3.transform.rotation)
					as GameObject;

			}
			if (excavatorselectionscript.bus == 4) {
				

				clone = Instantiate (gernad, new Vector3 (gernadepos4.transform.position.x, 
					                gernadepos4.transform.position.y + 5, gernadepos4.transform.position.z), 
					gernadepos4.transform.rotation)
					as GameObject;

			}
			
			
		}
		
		
		
	}

}
