/*
 * The first time playerhealth.Enemycounter equals 1, switches each assigned enemy from
 * charterscript2 to charterstop and cross-fades it to "run". Enemies whose static newchk flag is
 * already set are skipped. onlyone makes this happen once per instance. The static flags are reset
 * in Start, are shared by all instances and can be set by other classes before the counter reaches
 * 1.
 */
using UnityEngine;

public class EnemyRunLevel10 : MonoBehaviour
	{
	public GameObject ene1;
	public GameObject ene2;
	public GameObject ene3;
	public GameObject ene4;
	public GameObject ene5;
	public bool onlyone;
	
	
	public static  bool  newchk = false;
	public static  bool  newchk2 = false;
	public static  bool  newchk3 = false;
	public static  bool  newchk4 = false;
	public static  bool  newchk5 = false;
	
	void Start ()
	{
		onlyone =(false);
		newchk =(false);
		newchk2 =(false);
		newchk3 =(false);
		newchk4 =(false);
		newchk5 =(false);
	}
	
	void Update ()
	{
   // Without onlyone, every frame spent at a counter of 1 would redo the component swap and
   // crossfade.
   if (playerhealth.Enemycounter == 1 && !onlyone)
			
			{
				onlyone =(true);
				
			// The ene1 test uses Unity's object truth check, so an unassigned or destroyed enemy
			// is skipped instead of throwing.
			if (ene1 && !newchk)
			{
				// Inside this branch newchk is false, so the log always prints False.
				print ("Status = " +newchk);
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

			if (ene4 && !newchk4)
			{	
				ene4.GetComponent<charterscript2>().enabled =(false);
				ene4.GetComponent<charterstop>().enabled =(true);
				ene4 .GetComponent<Animation>().CrossFade ( "run" );	
			}
			
			
			
			
			
			if (ene5 && !newchk5)
			{	
				ene5.GetComponent<charterscript2>().enabled =(false);
				ene5.GetComponent<charterstop>().enabled =(true);
				ene5 .GetComponent<Animation>().CrossFade ( "run" );	
			}
			
			}
		
	}
	

	}
