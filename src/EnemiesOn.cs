/*
 * Switches on batches of pre-placed enemy objects in scenes 7 to 17, keyed on the static
 * playerhealth.Enemycounter. Update reads the scene index and the counter every frame. The tests
 * are exact equalities, so a batch is switched on only during frames in which the counter sits on
 * that batch's threshold. SetActive(true) is repeated on each such frame, which only keeps already
 * active objects active. Only one scene block can match in a frame, and within a scene only one
 * threshold can match, so each frame activates at most one batch.
 */
using UnityEngine;

public class EnemiesOn : MonoBehaviour
{

	/// <summary>
	/// Slots e1 to e35 are assigned in the Inspector. A scene needs only the slots its block uses,
	/// but every slot that block touches must be assigned. Calling SetActive on an unassigned slot
	/// throws, and any later SetActive calls in that frame are skipped.
	/// </summary>
	public GameObject e1;
	public GameObject e2;
	public GameObject e3;
	public GameObject e4;
	public GameObject e5;
	
	public GameObject e6;
	public GameObject e7;
	public GameObject e8;
	public GameObject e9;
	public GameObject e10;
	
	public GameObject e11;
	public GameObject e12;
	public GameObject e13;
	public GameObject e14;
	public GameObject e15;
	
	public GameObject e16;
	public GameObject e17;
	public GameObject e18;
	public GameObject e19;
	public GameObject e20;
	
	public GameObject e21;
	public GameObject e22;
	public GameObject e23;
	public GameObject e24;
	public GameObject e25;
	
	public GameObject e26;
	public GameObject e27;
	public GameObject e28;
	public GameObject e29;
	public GameObject e30;
	
	public GameObject e31;
	public GameObject e32;
	public GameObject e33;
	public GameObject e34;
	public GameObject e35;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Scene 7 has a single batch: e1 to e5 appear when the counter reaches exactly 10.
		if(Application.loadedLevel == 7 && playerhealth.Enemycounter == 10)
		{
			e1.SetActive(true);
			e2.SetActive(true);
			e3.SetActive(true);
			e4.SetActive(true);
			e5.SetActive(true);
			
		}
		
		// Scene 8 has a single batch of six, e1 to e6, at a counter of 9.
		if(Application.loadedLevel == 8 && playerhealth.Enemycounter == 9)
		{
			e1.SetActive(true);
			e2.SetActive(true);
			e3.SetActive(true);
			e4.SetActive(true);
			e5.SetActive(true);
			e6.SetActive(true);
			
		}
		
		// Scene 9 uses two waves: e1 to e6 at a counter of 4, then e7 to e11 at 10.
		if(Application.loadedLevel == 9 )
		{
			if(playerhealth.Enemycounter == 4)
			{
				e1.SetActive(true);
				e2.SetActive(true);
				e3.SetActive(true);
				e4.SetActive(true);
				e5.SetActive(true);
				e6.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 10)
			{
				e7.SetActive(true);
				e8.SetActive(true);
				e9.SetActive(true);
				e10.SetActive(true);
				e11.SetActive(true);
			}
		}
		
		// Scenes 10 to 13 open a new wave of the next five slots at each multiple of five. For
		// example, in scene 10 a counter of 10 turns on e6 to e10. Scene 10 stops at e15 (counter
		// 15), scene 11 at e20 (counter 20), and scenes 12 and 13 at e25 (counter 25).
		if(Application.loadedLevel == 10)
		{
			if(playerhealth.Enemycounter == 5)
			{
				e1.SetActive(true);
				e2.SetActive(true);
				e3.SetActive(true);
				e4.SetActive(true);
				e5.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 10)
			{
				e6.SetActive(true);
				e7.SetActive(true);
				e8.SetActive(true);
				e9.SetActive(true);
				e10.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 15)
			{
				e11.SetActive(true);
				e12.SetActive(true);
				e13.SetActive(true);
				e14.SetActive(true);
				e15.SetActive(true);
			}
			
		}
		
		// Scene 11 extends the scene 10 pattern by one wave: e16 to e20 at a counter of 20.
		if(Application.loadedLevel == 11)
		{
			if(playerhealth.Enemycounter == 5)
			{
				e1.SetActive(true);
				e2.SetActive(true);
				e3.SetActive(true);
				e4.SetActive(true);
				e5.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 10)
			{
				e6.SetActive(true);
				e7.SetActive(true);
				e8.SetActive(true);
				e9.SetActive(true);
				e10.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 15)
			{
				e11.SetActive(true);
				e12.SetActive(true);
				e13.SetActive(true);
				e14.SetActive(true);
				e15.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 20)
			{
				e16.SetActive(true);
				e17.SetActive(true);
				e18.SetActive(true);
				e19.SetActive(true);
				e20.SetActive(true);
			}
			
		}
	
		
		// Scene 12 adds a fifth wave, e21 to e25, at a counter of 25.
		if(Application.loadedLevel == 12)
		{
			if(playerhealth.Enemycounter == 5)
			{
				e1.SetActive(true);
				e2.SetActive(true);
				e3.SetActive(true);
				e4.SetActive(true);
				e5.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 10)
			{
				e6.SetActive(true);
				e7.SetActive(true);
				e8.SetActive(true);
				e9.SetActive(true);
				e10.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 15)
			{
				e11.SetActive(true);
				e12.SetActive(true);
				e13.SetActive(true);
				e14.SetActive(true);
				e15.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 20)
			{
				e16.SetActive(true);
				e17.SetActive(true);
				e18.SetActive(true);
				e19.SetActive(true);
				e20.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 25)
			{
				e21.SetActive(true);
				e22.SetActive(true);
				e23.SetActive(true);
				e24.SetActive(true);
				e25.SetActive(true);
			}
			
		}
		
		
			// Scene 13 repeats the scene 12 thresholds and slots exactly.
			if(Application.loadedLevel == 13)
		{
			if(playerhealth.Enemycounter == 5)
			{
				e1.SetActive(true);
				e2.SetActive(true);
				e3.SetActive(true);
				e4.SetActive(true);
				e5.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 10)
			{
				e6.SetActive(true);
				e7.SetActive(true);
				e8.SetActive(true);
				e9.SetActive(true);
				e10.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 15)
			{
				e11.SetActive(true);
				e12.SetActive(true);
				e13.SetActive(true);
				e14.SetActive(true);
				e15.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 20)
			{
				e16.SetActive(true);
				e17.SetActive(true);
				e18.SetActive(true);
				e19.SetActive(true);
				e20.SetActive(true);
			}
			
			
			if(playerhealth.Enemycounter == 25)
			{
				e21.SetActive(true);
				e22.SetActive(true);
				e23.SetActive(true);
				e24.SetActive(true);
				e25.SetActive(true);
			}
			
		}
		
		// Scene 14 shifts the thresholds up by two (7, 12, 17, 22). Its last wave opens eight
		// slots at once, e16 to e23.
		if(Application.loadedLevel == 14)
		{
			if(playerhealth.Enemycounter == 7)
			{
				e1.SetActive(true);
				e2.SetActive(true);
				e3.SetActive(true);
				e4.SetActive(true);
				e5.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 12)
			{
				e6.SetActive(true);
				e7.SetActive(true);
				e8.SetActive(true);
				e9.SetActive(true);
				e10.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 17)
			{
				e11.SetActive(true);
				e12.SetActive(true);
				e13.SetActive(true);
				e14.SetActive(true);
				e15.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 22)
			{
				e16.SetActive(true);
				e17.SetActive(true);
				e18.SetActive(true);
				e19.SetActive(true);
				e20.SetActive(true);
				e21.SetActive(true);
				e22.SetActive(true);
				e23.SetActive(true);
			}
			
			
			
			
		}
		
		// Scene 15 starts at 8 and steps by five to 23, then opens its final wave at 27.
		if(Application.loadedLevel == 15)
		{
			if(playerhealth.Enemycounter == 8)
			{
				e1.SetActive(true);
				e2.SetActive(true);
				e3.SetActive(true);
				e4.SetActive(true);
				e5.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 13)
			{
				e6.SetActive(true);
				e7.SetActive(true);
				e8.SetActive(true);
				e9.SetActive(true);
				e10.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 18)
			{
				e11.SetActive(true);
				e12.SetActive(true);
				e13.SetActive(true);
				e14.SetActive(true);
				e15.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 23)
			{
				e16.SetActive(true);
				e17.SetActive(true);
				e18.SetActive(true);
				e19.SetActive(true);
			}
			
			
			if(playerhealth.Enemycounter == 27)
			{
				
				e21.SetActive(true);
				e22.SetActive(true);
				e23.SetActive(true);
				e24.SetActive(true);
				e25.SetActive(true);
			}
			
			
			
		}
		
		// Scene 16 follows the five-step pattern, but at a counter of 25 it opens eight slots, e21
		// to e28.
		if(Application.loadedLevel == 16)
		{
			if(playerhealth.Enemycounter == 5)
			{
				e1.SetActive(true);
				e2.SetActive(true);
				e3.SetActive(true);
				e4.SetActive(true);
				e5.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 10)
			{
				e6.SetActive(true);
				e7.SetActive(true);
				e8.SetActive(true);
				e9.SetActive(true);
				e10.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 15)
			{
				e11.SetActive(true);
				e12.SetActive(true);
				e13.SetActive(true);
				e14.SetActive(true);
				e15.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 20)
			{
				e16.SetActive(true);
				e17.SetActive(true);
				e18.SetActive(true);
				e19.SetActive(true);
				e20.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 25)
			{
				e21.SetActive(true);
				e22.SetActive(true);
				e23.SetActive(true);
				e24.SetActive(true);
				e25.SetActive(true);
				e26.SetActive(true);
				e27.SetActive(true);
				e28.SetActive(true);
			}
			
			
			
			
		}
		
		// Scene 17 runs seven waves of five, from e1 to e5 at 5 through e31 to e35 at 35. It is
		// the only scene here that uses slots e29 to e35.
		if(Application.loadedLevel == 17)
		{
			if(playerhealth.Enemycounter == 5)
			{
				e1.SetActive(true);
				e2.SetActive(true);
				e3.SetActive(true);
				e4.SetActive(true);
				e5.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 10)
			{
				e6.SetActive(true);
				e7.SetActive(true);
				e8.SetActive(true);
				e9.SetActive(true);
				e10.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 15)
			{
				e11.SetActive(true);
				e12.SetActive(true);
				e13.SetActive(true);
				e14.SetActive(true);
				e15.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 20)
			{
				e16.SetActive(true);
				e17.SetActive(true);
				e18.SetActive(true);
				e19.SetActive(true);
				e20.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 25)
			{
				e21.SetActive(true);
				e22.SetActive(true);
				e23.SetActive(true);
				e24.SetActive(true);
				e25.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 30)
			{
				e26.SetActive(true);
				e27.SetActive(true);
				e28.SetActive(true);
				e29.SetActive(true);
				e30.SetActive(true);
			}
			
			if(playerhealth.Enemycounter == 35)
			{
				e31.SetActive(true);
				e32.SetActive(true);
				e33.SetActive(true);
				e34.SetActive(true);
				e35.SetActive(true);
			}
			
			
			
			
		}
		
	}
}
