/*
 * Tracks the hero's damage through the shared static lifecount, which Start resets and Update
 * reads every frame. As the count reaches set values, Update gives more life markers
 * theNewMaterial. At 15 or more, it turns off the on-screen controls, sets every
 * heroattack.enemykilled flag, and starts lvlfailed exactly once. lvlfailed plays the hero's
 * death, waits, shows the failure dialog and then freezes game time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class herohealth : MonoBehaviour 
{
	public UnityEngine.Material theNewMaterial;
	public GameObject life1;
	public GameObject life2;
	public GameObject life3;
	public GameObject life4;
	public GameObject life5;
	public GameObject life6;
	public GameObject life7;
	/// <summary>
	/// Static, so the count is shared by every herohealth instance and can be changed by other
	/// classes without a reference; Start sets it back to 0 on each run.
	/// </summary>
	public static int lifecount = 0;
	public GameObject superman; 
	public GameObject buttons;
	/// <summary>
	/// Guards the failure sequence so the flags and the coroutine fire once, even though the &gt;=
	/// 15 block runs every frame.
	/// </summary>
	private static bool lifeEnd;
	public GameObject MainCamera;
	public GameObject joystick;

	// Use this for initialization
	void Start () 
	{
		lifecount = 0;
		lifeEnd = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		print ("LifeCount  " + lifecount);
		// Each check uses ==, so markers change only on frames when the count is exactly 2, 4, 6,
		// 8, 10 or 12. A material, once set, stays: at lifecount 5, life1 and life2 keep the
		// material they got at 2 and 4.
		if (lifecount == 2) 
		{
			life1.gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if (lifecount == 4) 
		{
			life1.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life2.gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if (lifecount == 6) 
		{
			life1.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life2.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life3.gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if (lifecount == 8) 
		{
			life1.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life2.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life3.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life4.gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}

		if (lifecount == 10) 
		{
			life1.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life2.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life3.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life4.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life5.gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		if (lifecount == 12) 
		{
			life1.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life2.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life3.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life4.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life5.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life6.gameObject.GetComponent<Renderer>().material = theNewMaterial;
		}
		// Uses >= rather than ==, so the controls stay hidden and all seven markers stay changed
		// on every later frame.
		if (lifecount >= 15) 
		{
			buttons.SetActive(false);
			joystick.SetActive (false);
			life1.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life2.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life3.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life4.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life5.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life6.gameObject.GetComponent<Renderer>().material = theNewMaterial;
			life7.gameObject.GetComponent<Renderer>().material = theNewMaterial;

			if (!lifeEnd) 
			{
				heroattack.enemykilled1 = true;
				heroattack.enemykilled2 = true;
				heroattack.enemykilled3 = true;
				heroattack.enemykilled4 = true;
				heroattack.enemykilled5 = true;
				heroattack.enemykilled6 = true;
				heroattack.enemykilled7 = true;
				heroattack.enemykilled8 = true;
				heroattack.enemykilled9 = true;
				heroattack.enemykilled10 = true;
				heroattack.enemykilled11 = true;
				heroattack.enemykilled12 = true;
				heroattack.enemykilled13 = true;
				heroattack.enemykilled14 = true;
				heroattack.enemykilled15 = true;
				heroattack.enemykilled16 = true;
				heroattack.enemykilled21 = true;
				lifeEnd = true;
				// Starts the coroutine by its string name, so renaming lvlfailed without changing
				// this string breaks the call.
				StartCoroutine("lvlfailed");
			}
		}
	}

	private IEnumerator lvlfailed () 
	{
		buttons.SetActive(false);

		MainCamera.SendMessageUpwards ("SetTar2");
		superman.GetComponent<Animation>().CrossFade("death");
		// WaitForSeconds counts scaled time, so this wait must come before timeScale is set to 0.
		yield return new WaitForSeconds(2);
		this.gameObject.GetComponent<GameDialogs>().Dia_Failed();
		// Freezes scaled time for the whole game until some other code restores it.
		Time.timeScale = 0;
	}

}
