/*
 * The first time playerhealth.Enemycounter equals 1, starts the assigned enemies ene1 to ene7
 * running. Enemies whose static newchk flag is set are skipped. onlyone limits this to once per
 * instance. Start clears every flag, and the flags are static, so all instances share them and
 * other classes can set them first. Most enemies are switched from charterscript2 to charterstop,
 * but ene4 and ene5 are handled differently.
 */
using UnityEngine;

public class EnemyRunLevel7 : MonoBehaviour
	{
	public GameObject ene1;
	public GameObject ene2;
	public GameObject ene3;
	public GameObject ene4;
	public GameObject ene5;
	
	public GameObject ene6;
	public GameObject ene7;
	public bool onlyone;
	
	
	public static  bool  newchk = false;
	public static  bool  newchk2 = false;
	public static  bool  newchk3 = false;
	public static  bool  newchk4 = false;
	public static  bool  newchk5 = false;
	
	public static  bool  newchk6 = false;
	public static  bool  newchk7 = false;
	
	void Start ()
	{
		onlyone =(false);
		newchk =(false);
		newchk2 =(false);
		newchk3 =(false);
		newchk4 =(false);
		newchk5 =(false);
		newchk6 =(false);
		newchk7 =(false);
	}
	
	void Update ()
	{
		
   // Both conditions are needed. The counter test waits for the right moment, and onlyone stops
   // the swap repeating on later frames at the same count.
   if (playerhealth.Enemycounter == 1 && !onlyone)
			
			{
				onlyone =(true);
				
			// The truth test on each GameObject skips slots that are unassigned or already
			// destroyed, so a missing enemy does not stop the ones after it.
			if (ene1 && !newchk)
			{
				
				ene1.GetComponent<charterscript2>().enabled =(false);
				ene1.GetComponent<charterstop>().enabled =(true);
				ene1 .GetComponent<Animation>().CrossFade ( "run" );	
			}
			if (ene2 && !newchk2)
			{	
				ene2.GetComponent<charterscript2>().enabled =(false);
				ene2.GetComponent<charterstop>().enabled =(true);
				ene2 .GetComponent<Animation>().CrossFade ( "run" );	
			}
			
			if (ene3 && !newchk3)
			{	
				ene3.GetComponent<charterscript2>().enabled =(false);
				ene3.GetComponent<charterstop>().enabled =(true);
				ene3 .GetComponent<Animation>().CrossFade ( "run" );	
			}
			
			// Unlike the others, ene4 and ene5 keep charterscript2 enabled and their charterstop
			// is left unchanged. These two therefore run under charterscript2 rather than
			// charterstop.
			if (ene4 && !newchk4)
			{	
				ene4.GetComponent<charterscript2>().enabled =(true);
				ene4 .GetComponent<Animation>().CrossFade ( "run" );	
			}
			
			if (ene5 && !newchk5)
			{	
				ene5.GetComponent<charterscript2>().enabled =(true);
				ene5 .GetComponent<Animation>().CrossFade ( "run" );	
			}
			
			if (ene6 && !newchk6)
			{	
				ene6.GetComponent<charterscript2>().enabled =(false);
				ene6.GetComponent<charterstop>().enabled =(true);
				
				ene6 .GetComponent<Animation>().CrossFade ( "run" );	
			}
			
			if (ene7 && !newchk7)
			{	
				ene7.GetComponent<charterscript2>().enabled =(false);
				ene7.GetComponent<charterstop>().enabled =(true);
				ene7 .GetComponent<Animation>().CrossFade ( "run" );	
			}
			
			}
		
	}
	

	}
