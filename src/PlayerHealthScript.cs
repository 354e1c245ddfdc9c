using UnityEngine;

public class PlayerHealthScript : MonoBehaviour {
	public  Transform[] playerhealth;
	
	private float playerHealthCounter;
	private GameObject[] Enemies;
	private bool isFailedGame;
	private bool isDestroy;
	public GameObject dia_missionFailed, spnr; 
	public Camera Cam;
	private RaycastHit hit;
	public AudioClip buttonClick;
	public GameObject button_level , button_rest , button_main;
	public static bool isGameOver , isGamecomplete;
	bool adsCheck1;
	int i=10;
	void Start ()
	{
        isGamecomplete = false;
        isGameOver = false;
        adsCheck1 = false;
        AudioListener.volume = 1;
		
	}
	
	
	
	void Update ()
	{

        Enemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		
		// Taps are read only once isFailedGame is set, and each tap is raycast from the camera
		// onto the dialog buttons.
		if (isFailedGame == true)
		{
			
			Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
			
			if(Input.GetMouseButtonDown(0) )
			{
				
				if(    Physics.Raycast(ray, out hit))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonClick);
					
					
					if(hit.collider.gameObject == button_level )
					{
						// timeScale is restored before every load because the dialogs freeze time
						// with 0, and that value carries into the next scene.
						Time.timeScale = 1;
						Application.LoadLevel(2);
					}
					
					
					
					if(hit.collider.gameObject == button_rest)
					{
						Time.timeScale = 1;
						Application.LoadLevel(Application.loadedLevel);
					}
					
					
					
					if(hit.collider.gameObject == button_main)
					{
						Time.timeScale = 1;
						Application.LoadLevel(0);    // Back to main Menu.
					}
					
					
					
				}
				
				
			}
		}
		
		
	}
	
	
	public void HealthReduce ()
	 {
		// Each shot takes the next marker. Two enemies can fire in the frame the last one goes, so
		// a shot after game over is ignored.
		if (isGameOver)
			return;
		playerhealth[(int)playerHealthCounter].gameObject.SetActive(false);
		playerHealthCounter++;
		if (playerHealthCounter >= playerhealth.Length)
		{
			isGameOver = true;
			isFailedGame = true;
			dia_missionFailed.SetActive(true);
			// The failed dialog's buttons in Update set time back to 1 before they load.
			Time.timeScale = 0;
		}
	}
	
	
	
	
}
