/*
 * Handles clicks on the in-game pause menu. Each frame it raycasts through this object's camera
 * under the pointer and, while PlayerHealthScript reports neither completion nor game over,
 * compares the hit collider with the assigned button objects. Pausing shows the dialog and its
 * buttons, freezes time, mutes audio and disables the player's FPSInputController, and resuming
 * reverses each of these. The other buttons restore time and volume before loading a scene, and
 * the static isGamePaused mirrors the pause state for other scripts.
 */
using UnityEngine;

public class GamePlayButtons : MonoBehaviour {


    RaycastHit hit;
    public GameObject pauseButton;
    public AudioClip buttonClick;
    Camera Cam;
    public GameObject dia_pause,dia_missionfailed,dia_missioncomp,button_res,button_rest,button_main,button_levels;
    public static bool isGamePaused;
	
	void Start () {
        // A Camera on this same object is required, because clicks are cast through it.
        Cam = transform.GetComponent<Camera>();
        isGamePaused = false;
	}
  
	
	// Update is called once per frame
	void Update () {
        Ray ray = Cam.ScreenPointToRay(Input.mousePosition);

        // Once the level is complete or over, every click is ignored here, including the pause
        // button.
        if (PlayerHealthScript.isGamecomplete == false && PlayerHealthScript.isGameOver == false)
        {
            if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
            {
                // The click sound plays for any collider hit, even one that is not a button.
                GetComponent<AudioSource>().PlayOneShot(buttonClick);
                if(hit.collider.gameObject == pauseButton)
                {
                    GameObject.FindWithTag("Player").GetComponent<GunHanddle>().Zoom(false);
                    // Toggle: an open dialog is closed; otherwise, if the dialog itself is
                    // switched off, it is opened. Zoom was turned off first either way.
                    if(dia_pause.activeInHierarchy == true)
                    {
                       
                    dia_pause.SetActive(false);
                    button_main.SetActive(false);
                    button_res.SetActive(false);
                    button_rest.SetActive(false);
                    Time.timeScale = 1;
                    AudioListener.volume = 1;
                    isGamePaused = false;
                    print("paused not started"); 
                    GameObject.FindWithTag("Player").GetComponent<FPSInputController>().enabled = true;
                    }
                    
                   else if(dia_pause.activeSelf == false)
                   {
                    dia_pause.SetActive(true);
                    button_main.SetActive(true);
                    button_res.SetActive(true);
                    button_rest.SetActive(true);
                    GameObject.FindWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                    Time.timeScale = 0;
                    isGamePaused = true;
                    AudioListener.volume = 0;
                    print("paused started");
                   }
                }
                
                if(hit.collider.gameObject == button_res)
                {
                    GameObject.FindWithTag("Player").GetComponent<FPSInputController>().enabled = true;
                    Time.timeScale = 1;
                    AudioListener.volume =1;
                    isGamePaused = false;
                    dia_pause.SetActive(false);
                    button_main.SetActive(false);
                    button_res.SetActive(false);
                    button_rest.SetActive(false);
                }
                if(hit.collider.gameObject == button_rest)
                {
                    // Time scale and volume are global and carry into the loaded scene, so they
                    // are restored before the reload.
                    Time.timeScale = 1;
					AudioListener.volume =1;
					Application.LoadLevel(Application.loadedLevel);
                   
                }
                if (hit.collider.gameObject == button_main)
                {
                    Time.timeScale = 1;
                    AudioListener.volume = 1;
                    Application.LoadLevel(0); 
                }
				// Matched by tag rather than by reference, so any collider with the levels tag
				// sends the player to scene 2.
				if(hit.collider.gameObject.tag == "levels")
				{
					Time.timeScale = 1;
					AudioListener.volume = 1;
					Application.LoadLevel(2); 

				}
                
            }

        }
	}
}
