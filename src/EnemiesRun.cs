/*
 * Every frame in which an object tagged "Bullet" exists, starts ene1 and ene2 running by enabling
 * their charterscript2 component and cross-fading to "run".
 */
using UnityEngine;

public class EnemiesRun : MonoBehaviour
	{
	public GameObject ene1;
	public GameObject ene2;
	public GameObject ene3;
	public GameObject ene4;
	public GameObject ene5;
	public GameObject newbullet;
	
	void Start ()
	{
	}
	
	void Update ()
	{
		
		newbullet = GameObject.FindWithTag("Bullet");
		
		if (newbullet)
		{
		ene1 .GetComponent<Animation>().CrossFade ( "run" );
		ene1.GetComponent<charterscript2>().enabled =(true);
		ene2.GetComponent<Animation>().CrossFade ( "run" );
		ene2.GetComponent<charterscript2>().enabled =(true);
		}
		
	}
	

	}
