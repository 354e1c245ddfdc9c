/*
 * Switches up to three enemies into running once the static playerhealth.Enemycounter equals
 * exactly 1. For each assigned enemy whose matching static newchk flag is clear, it disables
 * charterscript2, enables charterstop and cross-fades to the run animation. The onlyone latch
 * makes this happen once per instance.
 */
using UnityEngine;

public class EnemyRunLevel8 : MonoBehaviour {
	public GameObject ene1;
	public GameObject ene2;
	public GameObject ene3;
	public bool onlyone;
	public static bool newchk  = false;
		public static bool newchk2 = false;
		public static bool newchk3 = false;

	// Use this for initialization
	void Start () {
		onlyone = false;
		// Statics keep their values across scene loads, so Start clears them each time the level
		// begins.
		newchk = false;
		newchk2 = false;
		newchk3 = false;
	}
	void Update () {
		if(playerhealth.Enemycounter == 1)
		{
			if(onlyone == false)
			{
				onlyone = true;
				if(ene1)
				{
					if(!newchk)
					{
						ene1.GetComponent<charterscript2>().enabled = false;	
						ene1.GetComponent<charterstop>().enabled = true;			
						ene1.GetComponent<Animation>().CrossFade("run");
					}
				}
				if(ene2)
				{
					if(!newchk2)
					{
						ene2.GetComponent<charterscript2>().enabled = false;	
						ene2.GetComponent<charterstop>().enabled = true;			
						ene2.GetComponent<Animation>().CrossFade("run");
					}
				}
				if(ene3)
				{
					if(!newchk3)
					{
						ene3.GetComponent<charterscript2>().enabled = false;	
						ene3.GetComponent<charterstop>().enabled = true;			
						ene3.GetComponent<Animation>().CrossFade("run");
					}
				}
			}
		}
	}
}
