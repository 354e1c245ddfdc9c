/*
 * Each frame, measures the distance from ene1 to girl. At 0.5 units or less it swaps which handbag
 * object is shown, starts girl's "run" animation and sets ene1's charterscript2 speed to 2. This
 * repeats on every frame they stay that close.
 */
using UnityEngine;

public class EnemyRunLevel4 : MonoBehaviour
	{
	public Transform ene1;
	public Transform girl;
	public static float dist;
	public GameObject handbaggirl;
	public GameObject handbagchoor;
	
	void Start ()
	{
	}
	
	void Update ()
	{
		dist =Vector3.Distance(ene1.transform.position,girl.transform.position);
		
       if (dist <= 0.5)
		
		{
			handbaggirl.SetActive(false);
			girl .GetComponent<Animation>().CrossFade ( "run" );	
			handbagchoor.SetActive(true);
			ene1 .GetComponent<charterscript2>().speed =(2f);
		
		}
		
	}
	

	}
