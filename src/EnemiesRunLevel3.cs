/*
 * Only while playerhealth.Enemycounter equals 1, reads the static hit flags in Hit_Body and
 * Hit_Head each frame. On a hit it enables charterscript2 and the "run" animation on ene1, ene2 or
 * both. Start resets the static flags newchk and newchk2 and the instance flag onlyone.
 */
using UnityEngine;

public class EnemiesRunLevel3 : MonoBehaviour
	{
	public GameObject ene1;
	public GameObject ene2;
	public GameObject car;
	public GameObject shooterene;
	
	public static  bool  newchk = false;
	public static  bool  newchk2 = false;
   public bool onlyone;
	
	void Start ()
	{
		newchk =(false);
		newchk2 =(false);
		onlyone =(false);
	}
	
	void Update ()
	{
	if(playerhealth.Enemycounter == 1)
			{

		// A hit on enemy 1 wakes both enemies, a hit on enemy 2 wakes only ene2, and a hit on
		// enemy 3 wakes only ene1. The flags are re-read every frame, so the enable and crossfade
		// repeat while a flag stays set.
		if (Hit_Body.ene1 || Hit_Head.head1 )
		{
		
		
		ene2.GetComponent<charterscript2>().enabled =(true);
		ene2.GetComponent<Animation>().CrossFade ( "run" );
			ene1.GetComponent<charterscript2>().enabled =(true);
			ene1 .GetComponent<Animation>().CrossFade ( "run" );
			
		
		}
		
		if (Hit_Body.ene2 || Hit_Head.head2 )
		{
		
		
		
		ene2.GetComponent<charterscript2>().enabled =(true);
		ene2.GetComponent<Animation>().CrossFade ( "run" );
			
		
		}
		
		if (Hit_Body.ene3 || Hit_Head.head3 )
		{
		
		
			ene1.GetComponent<charterscript2>().enabled =(true);
			ene1 .GetComponent<Animation>().CrossFade ( "run" );
		
			
		
		}
		
		}
		
       
		
	}

	}
