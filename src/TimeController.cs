/*
 * Runs a level's clock, kill goal and pause button. Start caches an interstitial ad, resets the
 * shared static flags and takes the time limit from timeToCompleteLevels by scene build index.
 * Update shows kills, starts levelComplete once a scene's kill goal is met, handles the pause tap
 * and counts the limit down, showing the times-up dialog once when it runs out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimeController : MonoBehaviour
{
	
	public TextMesh timeTM;
    public TextMesh eneCounter;
	AudioSource audio;
	public AudioClip bulletSound;
	public static float playerMinHealt = 1f;
	public float timeToCompleteLevel;
	public  Image playerHealthbar;

	public static bool isTimeOver, isGamePaused;
	public static bool isSniper = true;
	public static int enemyCounter = 0;
	public bool check1;
	public bool check2;
	public GameObject buttonPaused;
	public GameObject buttonnext;
	bool check;
	public Camera cam;
    RaycastHit hit;
    Ray ray;
	public GameObject fighter,pistol;
	public GameObject bloodScreen;
	public GameObject pause;
	public GameObject maincamera;
	
	public GameObject destination;
	
	/// <summary>
	/// One limit in seconds per scene index; a scene index of 22 or more throws in Start and
	/// Update.
	/// </summary>
	int[] timeToCompleteLevels = new int[] { 180, 180, 100, 250, 200, 500000, 300, 300, 500000, 350, 400, 400, 400, 3000, 3000, 1500, 1500, 2000, 15000, 1000, 1000, 1000 };
	
	void Start () 
	{
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		
		check1 =true ;
		check2  =true ;
		enemyCounter =0;
		isSniper=true;
		timeToCompleteLevel = timeToCompleteLevels[Application.loadedLevel];
		isTimeOver  =false;
		 isGamePaused  =false;
		check= false;
		playerMinHealt  = 1f;
		
		
		
	}
	


	
	IEnumerator Dai_Fail ()
	{
		print ("it is called......");
		// Waits one scaled second, then stops time and opens the times-up dialog.
		yield return new WaitForSeconds(1);
		Time.timeScale  =0;
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
		
	}
	
	void Update () 
	{
		print ("Sniper is "+isSniper);
		eneCounter.text = enemyCounter.ToString();
        // Kill goals by scene: 2 needs 4, 3 needs 1, 4 needs 4, 6 needs 1, 9 needs 8, 10 needs 9,
        // 12 needs 10; other scenes have no kill goal here.
        if (Application.loadedLevel == 2)
        {
            if (enemyCounter >= 4)
            {
                StartCoroutine("levelComplete");
            }
        }
        if (Application.loadedLevel == 3)
        {
            if (enemyCounter >= 1)
            {
                StartCoroutine("levelComplete");
            }
        }
        if (Application.loadedLevel == 4)
        {
            if (enemyCounter >= 4)
            {
                StartCoroutine("levelComplete");
            }
        }
        if (Application.loadedLevel == 6)
        {
            if (enemyCounter >= 1)
            {
                StartCoroutine("levelComplete");
            }
        }

        if (Application.loadedLevel == 9)
        {
            if (enemyCounter >= 8)
            {
                StartCoroutine("levelComplete");
            }
        }
        if (Application.loadedLevel == 10)
        {
            if (enemyCounter >= 9)
            {
                StartCoroutine("levelComplete");
            }
        }
        if (Application.loadedLevel == 12)
        {
            if (enemyCounter >= 10)
            {
                StartCoroutine("levelComplete");
            }
        }
        if (Input.GetKeyUp(KeyCode.Escape))
         {
             if (Application.platform == RuntimePlatform.Android)
             {
                 Application.LoadLevel(2);
             }
         }
		// Tapping the object buttonPaused opens the pause dialog, shows the cached interstitial
		// and stops time.
		ray = cam.ScreenPointToRay(Input.mousePosition);
		if(Input.GetMouseButtonDown(0) )
		{
			if(    Physics.Raycast(ray, out hit) && hit.collider.gameObject == buttonPaused)
			{
				LevelStart.playbuttoncheck =false;
				GetComponent<GameDialogs>().Dia_Paused(true);
				isGamePaused = true;
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
					Time.timeScale = 0f;
				
			}
			
		}
		
		
		// Time.deltaTime is zero while timeScale is 0, so the clock stops while paused or after a
		// dialog.
		timeToCompleteLevel -= Time.deltaTime;
		// isTimeOver keeps the dialog from reopening each frame after time runs out.
		if (timeToCompleteLevel <0  && isTimeOver == false)
		{
			maincamera.GetComponent<GameDialogs>().Dia_TimesUp();
			isTimeOver = true;
			Time.timeScale=0;
		}
		
		// Shows remaining whole seconds over the limit, e.g. 179.6 left of 180 reads 179/180.
		timeTM.text =((int)timeToCompleteLevel).ToString() +"/"+ timeToCompleteLevels[Application.loadedLevel];
	}



	/// <summary>
	/// Enables the fighter's line renderer and TargetDefiner so aiming starts, and raises
	/// fireController.isBulletFired.
	/// </summary>
	public void btn_Fire()	{
		fighter.GetComponentInChildren<LineRenderer>().enabled = true;
		fighter.GetComponentInChildren<TargetDefiner> ().enabled = true;
		fighter.GetComponent<Animation>().CrossFade("gunIdle");
		fireController.isBulletFired = true;
	}

		IEnumerator Delay(float t)
	{
		yield return new WaitForSeconds(t);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();

	}

    IEnumerator levelComplete()
    {
        // Update starts this every frame while the kill target is met; only the first one runs on.
        if (check)
            yield break;
        check = true;
        // WaitForSeconds uses scaled time, so if time is stopped first the success dialog waits.
        yield return new WaitForSeconds(2);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
        Time.timeScale = 0;
    }

}
