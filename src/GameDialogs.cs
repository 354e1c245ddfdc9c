/*
 * Drives the in-level dialogs. Each frame it keeps gameplay objects on while
 * LevelStart.playbuttoncheck is set, and it turns clicks on named buttons into resume, refill,
 * restart, menu, next-level and quit actions. Other scripts call the Dia_ methods to end or pause
 * a level; for the listed scenes these mute audio, clear playbuttoncheck, show a dialog over allBG
 * and set the player's state through DisableVehControls. The scene indices fall into two groups
 * that differ in where RadarSystem sits (the sniper's first child or the sniper itself) and in
 * whether ui children 40 and 41 are toggled. State is shared through static flags on LevelStart,
 * TimeController, bar and playerhealth.
 */
using UnityEngine;
using System.Collections;

public class GameDialogs : MonoBehaviour {
	
	public static bool ads = false ; 
	
	private int[] timeToCompleteLevels = new int[]{0,0,0,10,160,140,120,100,120,130,145,150,165};
	private int cash;
	public GameObject success;
	public GameObject failed,refill;
	public GameObject tank_ins;
	public GameObject timesup;
	public GameObject gameover;
	public GameObject paused;
	public GameObject allBG;
	public GameObject Dia_exit;
	public GameObject Player;
	public GameObject fake;
	public GameObject car;
	public GameObject MD;
	public GameObject sniper;
	public GameObject health;
	public GameObject pause;
	public TextMesh tmcash;
	public GameObject btn_Paused;
	/// <summary>
	/// Set true only by Btn_Restart just before the reload and cleared in every Update, so it stays
	/// true only until an Update of this component runs.
	/// </summary>
	public static bool restartcar;
	public Camera Cam;
	RaycastHit hit;
	
	/// <summary>
	/// Reset to false in Start and set true when Button_refill is clicked; nothing else in this
	/// class clears it.
	/// </summary>
	public static bool refillChecker;
	
	public  GameObject loading;
	
	void Start () {
		// Time scale is global and survives scene loads, and the pause path may have left it at 0.
		Time.timeScale = 1;
		// Requests an interstitial at level start so that ShowAdd has one to show when the level
		// ends.
		GoogleMobileAdsDemoScript.RequestInterstitial();
		refillChecker = false;
			// Overrides the inspector value with the object at controllers/pause; Find returns
			// null when that path is missing, which is why ShowAdd checks it.
			btn_Paused = GameObject.Find("controllers/pause");
	}
	void Update () {
		
	print(LevelStart.playbuttoncheck+" = Status");
		
		// While play is active, this reapplies the in-play state every frame, which undoes any
		// hiding until a dialog clears playbuttoncheck.
		if(LevelStart.playbuttoncheck == true)
		{
			if(Application.loadedLevel == 3 ||Application.loadedLevel == 4 ||Application.loadedLevel == 5 ||Application.loadedLevel == 8 ||Application.loadedLevel == 9 ||Application.loadedLevel == 10  ||Application.loadedLevel == 13 ||Application.loadedLevel == 16 ||Application.loadedLevel == 17)
			{
				Player.SetActive(true);
				health.SetActive(true);
				pause.SetActive(true);
				AudioListener.volume = 1;
				MD.SetActive(false);
				GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = true;
			}
			// Second scene group: the same as above, plus ui children 40 and 41, which the dialogs
			// hide in these scenes.
			if(Application.loadedLevel == 6 ||Application.loadedLevel == 7 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 14 || Application.loadedLevel == 15)
			{
				Player.SetActive(true);
				health.SetActive(true);
				pause.SetActive(true);
				AudioListener.volume = 1;
				MD.SetActive(false);
				GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = true;
				GameObject.FindWithTag("ui").transform.GetChild(40).gameObject.SetActive(true);
				GameObject.FindWithTag("ui").transform.GetChild(41).gameObject.SetActive(true);
				
			}
		}
		restartcar = false;
		
			// Clicks test whatever collider Cam sees under the pointer, and buttons are matched by
			// object name, so renaming a button object in the scene stops its action.
			Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
			if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
			{
				if(hit.collider.gameObject.name == "Button_refill")
				{
					// Unpauses without hiding any dialog; refillChecker tells other scripts that a
					// refill was chosen.
					bar.gamepaused = false;
					Time.timeScale = 1;
					refillChecker = true;
					print("refill");
					
					// FindWithTag returns null when no object carries the tag, so barstop is
					// released only in scenes that have a chunks object.
					if(GameObject.FindWithTag("chunks"))
						{
							
							playerhealth.barstop = false;
						}
					
					
					TimeController.isGamePaused = false;

				}
				if(hit.collider.gameObject.name == "Button_resume")
				{
					if(Application.loadedLevel == 3 || Application.loadedLevel == 4 ||Application.loadedLevel == 5 ||Application.loadedLevel == 8 ||Application.loadedLevel == 9 ||Application.loadedLevel == 10 || Application.loadedLevel == 13 ||Application.loadedLevel == 16 ||Application.loadedLevel == 17)
					{
						transform.GetComponent<TimeController>().enabled = true;
						// Dia_Paused must run first, because it sets timeScale to 0 and clears
						// playbuttoncheck; the lines after it restore play, and swapping the order
						// would leave the game frozen.
						Dia_Paused(false);
						LevelStart.playbuttoncheck = true;
						if(GameObject.FindWithTag("chunks"))
						{
							playerhealth.barstop = false;
						}
						// Dia_Paused disabled the radar whatever the mode, and only sniper mode
						// turns it back on.
						if(TimeController.isSniper == true)
						{
							sniper.transform.GetChild(0).GetComponent<RadarSystem>().enabled = true;
						}		
						
						TimeController.isGamePaused = false;
						Time.timeScale = 1;	
						AudioListener.volume = 1;
					}
					if(Application.loadedLevel == 6  ||Application.loadedLevel == 7 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 14 || Application.loadedLevel == 15)
					{
						transform.GetComponent<TimeController>().enabled = true;
						Dia_Paused(false);
						LevelStart.playbuttoncheck = true;
						if(GameObject.FindWithTag("chunks"))
						{
							playerhealth.barstop = false;
						}
						if(TimeController.isSniper == true)
						{
							// In this group the RadarSystem is on the sniper object itself, and ui
							// children 40 and 41 return only in sniper mode.
							sniper.GetComponent<RadarSystem>().enabled = true;
							GameObject.FindWithTag("ui").transform.GetChild(40).gameObject.SetActive(true);
							GameObject.FindWithTag("ui").transform.GetChild(41).gameObject.SetActive(true);
						}		
						
						TimeController.isGamePaused = false;
						Time.timeScale = 1;	
						AudioListener.volume = 1;
					}
					
					
				}
				if(hit.collider.gameObject.name == "Button_restart")
				{

					
					// Statics keep their values across scene loads, so the enemy counter is zeroed
					// before reloading; EnemyRunLevel8 acts when it equals 1.
					playerhealth.Enemycounter = 0;
					bar.barstop = false;
					AudioListener.volume = 1;
					Application.LoadLevel(Application.loadedLevel);
				}
				if(hit.collider.gameObject.name == "Button_main")
				{
					playerhealth.Enemycounter = 0;
					bar.barstop = false;
					AudioListener.volume = 1;
					
					
					Application.LoadLevel(0);
				}
				if(hit.collider.gameObject.name == "Button_next")
				{
					playerhealth.Enemycounter = 0;
					bar.barstop = false;
					AudioListener.volume = 1;
					
					loading.SetActive(true);
					// Loads the scene whose build index is one higher, so scene 5 moves to scene
					// 6.
					Application.LoadLevel(Application.loadedLevel+1);
					
				}
				if(hit.collider.gameObject.name == "Button_Exit")
				{
					AudioListener.volume = 1;
					playerhealth.Enemycounter = 0;
					
					// Delay waits with WaitForSeconds, which counts scaled time and would not
					// finish at scale 0.
					Time.timeScale = 1;	
					print("ssssssssss");
					Dia_exit.SetActive(false);
					StartCoroutine("Delay");
				}
				
				// Unlike the other navigation buttons, home leaves Enemycounter and bar.barstop as
				// they are.
				if(hit.collider.gameObject.name == "home")
				{
					AudioListener.volume = 1;
					Application.LoadLevel(0);
				}
				
			}
		
	}  
	
	
	/// <summary>
	/// Shows the interstitial requested in Start, then hides the pause button if Start found one.
	/// </summary>
	public void ShowAdd()
	{
		GoogleMobileAdsDemoScript.ShowInterstitial();
		if(btn_Paused)
			btn_Paused.SetActive(false);
	}
	
	
	/// <summary>
	/// Called when the level is won; scenes outside both groups get no effect.
	/// </summary>
	public void Dia_Success()
	{
		if(Application.loadedLevel == 3 ||Application.loadedLevel == 4 ||Application.loadedLevel == 5 ||Application.loadedLevel == 8 ||Application.loadedLevel == 9 ||Application.loadedLevel == 10  ||Application.loadedLevel == 13 ||Application.loadedLevel == 16 ||Application.loadedLevel == 17)
		{
			ShowAdd();
			LevelStart.playbuttoncheck = false;
			AudioListener.volume = 0;
			TimeController.isGamePaused = true;
			// GetInt returns 0 for a missing key, so the first win stores 100.
			PlayerPrefs.SetInt("myCash",PlayerPrefs.GetInt("myCash") + 100);
			success.SetActive(true);
			sniper.transform.GetChild(0).GetComponent<RadarSystem>().enabled = false;
			allBG.SetActive(true);
			DisableVehControls(false);
			// Progress only rises: with LevelOpen at 2, winning scene 5 stores 4, while a stored 7
			// stays 7.
			if(PlayerPrefs.GetInt("LevelOpen") < (Application.loadedLevel - 1))
				PlayerPrefs.SetInt("LevelOpen",Application.loadedLevel - 1);
			print("LevelOpen..... = "+PlayerPrefs.GetInt("LevelOpen"));
		}
		if(Application.loadedLevel == 6 ||Application.loadedLevel == 7 ||Application.loadedLevel == 11 ||Application.loadedLevel == 12 ||Application.loadedLevel == 14 ||Application.loadedLevel == 15)
		{
			ShowAdd();
			LevelStart.playbuttoncheck = false;
			AudioListener.volume = 0;
			TimeController.isGamePaused = true;
			PlayerPrefs.SetInt("myCash",PlayerPrefs.GetInt("myCash") + 100);
			success.SetActive(true);
			sniper.GetComponent<RadarSystem>().enabled = false;
			GameObject.FindWithTag("ui").transform.GetChild(40).gameObject.SetActive(false);
			GameObject.FindWithTag("ui").transform.GetChild(41).gameObject.SetActive(false);
			allBG.SetActive(true);
			DisableVehControls(false);
			if(PlayerPrefs.GetInt("LevelOpen") < (Application.loadedLevel - 1))
				PlayerPrefs.SetInt("LevelOpen",Application.loadedLevel - 1);
			print("LevelOpen..... = "+PlayerPrefs.GetInt("LevelOpen"));
		}
		

	}
	
	/// <summary>
	/// Same shutdown as Dia_Success, without the cash reward or the level unlock.
	/// </summary>
	public void Dia_Failed()
	{
		if(Application.loadedLevel == 3 ||Application.loadedLevel == 4 ||Application.loadedLevel == 5 ||Application.loadedLevel == 8 ||Application.loadedLevel == 9 ||Application.loadedLevel == 10  ||Application.loadedLevel == 13 ||Application.loadedLevel == 16 ||Application.loadedLevel == 17)
		{
			ShowAdd();
			LevelStart.playbuttoncheck 		= false;
			AudioListener.volume 			= 0;
			TimeController.isGamePaused		= true;
			sniper.transform.GetChild(0).GetComponent<RadarSystem>().enabled = false;
			failed.SetActive(true);
			allBG.SetActive(true);
			DisableVehControls(false);
		}
		if(Application.loadedLevel == 6 ||Application.loadedLevel == 7 ||Application.loadedLevel == 11 ||Application.loadedLevel == 12 ||Application.loadedLevel == 14 ||Application.loadedLevel == 15)
		{
			ShowAdd();
			LevelStart.playbuttoncheck 		= false;
			AudioListener.volume 			= 0;
			TimeController.isGamePaused		= true;
			failed.SetActive(true);
			sniper.GetComponent<RadarSystem>().enabled = false;
			allBG.SetActive(true);
			DisableVehControls(false);
		}
		

	}
	
	/// <summary>
	/// Always pauses time, audio and the radar whatever show is; show only decides whether the
	/// dialog and background show and the player stays active.
	/// </summary>
	public void Dia_Paused(bool show)
	{
		if(Application.loadedLevel == 3 ||Application.loadedLevel == 4 ||Application.loadedLevel == 5 ||Application.loadedLevel == 8 ||Application.loadedLevel == 9 ||Application.loadedLevel == 10  ||Application.loadedLevel == 13 ||Application.loadedLevel == 16 ||Application.loadedLevel == 17)
		{
			LevelStart.playbuttoncheck		= false;
			AudioListener.volume			= 0;
			bar.gamepaused					= true;
			Time.timeScale 					= 0;
			sniper.transform.GetChild(0).GetComponent<RadarSystem>().enabled = false;
			paused.SetActive(show);
			allBG.SetActive(show);
			DisableVehControls(!show);
		}
		if(Application.loadedLevel == 6 ||Application.loadedLevel == 7 ||Application.loadedLevel == 11 ||Application.loadedLevel == 12 ||Application.loadedLevel == 14 ||Application.loadedLevel == 15)
		{
			LevelStart.playbuttoncheck		= false;
			AudioListener.volume			= 0;
			bar.gamepaused					= true;
			Time.timeScale 					= 0;
			sniper.GetComponent<RadarSystem>().enabled = false;
			GameObject.FindWithTag("ui").transform.GetChild(40).gameObject.SetActive(false);
			GameObject.FindWithTag("ui").transform.GetChild(41).gameObject.SetActive(false);
			paused.SetActive(show);
			allBG.SetActive(show);
			DisableVehControls(!show);
		}
		
		
	}
	
	/// <summary>
	/// Unlike the other dialogs, this one ignores the scene group, leaves the radar and ui children
	/// untouched and shows the ad last.
	/// </summary>
	public void Dia_GameOver()
	{
		LevelStart.playbuttoncheck 		= false;
		AudioListener.volume 			= 0;
		TimeController.isGamePaused		= true;
		gameover.SetActive(true);
		allBG.SetActive(true);
		DisableVehControls(false);
		ShowAdd();
	}
	
	/// <summary>
	/// Same shutdown as Dia_Failed but with the times-up dialog; in the second group it also hides
	/// ui children 40 and 41.
	/// </summary>
	public void Dia_TimesUp()
	{
		if(Application.loadedLevel == 3 ||Application.loadedLevel == 4 ||Application.loadedLevel == 5 ||Application.loadedLevel == 8 ||Application.loadedLevel == 9 ||Application.loadedLevel == 10  ||Application.loadedLevel == 13 ||Application.loadedLevel == 16 ||Application.loadedLevel == 17)
		{
			ShowAdd();
			LevelStart.playbuttoncheck = false;
			AudioListener.volume = 0;
			TimeController.isGamePaused = true;
			timesup.SetActive(true);
			sniper.transform.GetChild(0).GetComponent<RadarSystem>().enabled = false;
			allBG.SetActive(true);
			DisableVehControls(false);
		}
		if(Application.loadedLevel == 6 ||Application.loadedLevel == 7 ||Application.loadedLevel == 11 ||Application.loadedLevel == 12 ||Application.loadedLevel == 14 ||Application.loadedLevel == 15)
		{
			ShowAdd();
			LevelStart.playbuttoncheck = false;
			AudioListener.volume = 0;
			TimeController.isGamePaused = true;
			timesup.SetActive(true);
			sniper.GetComponent<RadarSystem>().enabled = false;
			GameObject.FindWithTag("ui").transform.GetChild(40).gameObject.SetActive(false);
			GameObject.FindWithTag("ui").transform.GetChild(41).gameObject.SetActive(false);
			allBG.SetActive(true);
			DisableVehControls(false);
		}
		
	}
	
	public void DisableVehControls(bool active)
	{
		
		Player.SetActive(active);
		// barstop becomes true whatever is passed, so a resume through Dia_Paused(false) sets it
		// true, and it returns to false only where a chunks object exists.
		playerhealth.barstop = true;
		
	}
	/// <summary>
	/// Waits one second of scaled time, then quits; Application.Quit is ignored in the editor.
	/// </summary>
	IEnumerator Delay()
	{
		yield return new WaitForSeconds(1);
		Application.Quit();
	}
	/// <summary>
	/// Returns to scene 0 without resetting Time.timeScale, bar.barstop or audio volume.
	/// </summary>
	public void Btn_Main() 
	{
		
		playerhealth.Enemycounter = 0;
		Application.LoadLevel(0);
	}
	public void Btn_Restart()
	{
		// The flag is static, so it outlives the reload until the next Update clears it.
		restartcar = true;
		playerhealth.Enemycounter = 0;
		bar.barstop = false;
		Application.LoadLevel(Application.loadedLevel);
		loading.SetActive(true);
	}
	public void Btn_Next()
	{
		playerhealth.Enemycounter = 0;
		bar.barstop = false;
		// Loads fixed scene 2, unlike the Button_next click path, which loads the next index.
		Application.LoadLevel(2);
		print("Application");
	}
	
	/// <summary>
	/// Mirrors the Button_resume click path but does not re-enable the TimeController or barstop;
	/// audio, muted by Dia_Paused, returns when the next Update's play branch sets the volume to 1.
	/// </summary>
	public void Btn_Resume()
	{
		if(Application.loadedLevel == 3 || Application.loadedLevel == 4 ||Application.loadedLevel == 5 ||Application.loadedLevel == 8 || Application.loadedLevel == 9 ||Application.loadedLevel == 10  || Application.loadedLevel == 13 ||Application.loadedLevel == 16 ||Application.loadedLevel == 17)
		{
			Dia_Paused(false);
			LevelStart.playbuttoncheck = true;
			if(TimeController.isSniper == true)
			{
				sniper.transform.GetChild(0).GetComponent<RadarSystem>().enabled = true;
			}
			
			TimeController.isGamePaused = false;
			Time.timeScale = 1;	
		}
		if(Application.loadedLevel == 6  ||Application.loadedLevel == 7 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 14 || Application.loadedLevel == 15)
		{
			Dia_Paused(false);
			LevelStart.playbuttoncheck = true;
			if(TimeController.isSniper == true)
			{
				sniper.GetComponent<RadarSystem>().enabled = true;
				GameObject.FindWithTag("ui").transform.GetChild(40).gameObject.SetActive(true);
				GameObject.FindWithTag("ui").transform.GetChild(41).gameObject.SetActive(true);
			}
			
			TimeController.isGamePaused = false;
			Time.timeScale = 1;	
		}
		
	}
}
