/*
 * Runs the gun selection screen. The left and right buttons step Currentindex through Guns and
 * keep only the shown gun active, and shownGun records which gun the lock check and the buy button
 * use. Unlocks are stored in PlayerPrefs under Gun plus the index, with the value 1, and each
 * frame the Locked panel follows that key. Buying compares the stored Score with gunPoints. On
 * Android, Start creates a native exit dialog that Escape later shows.
 */
using UnityEngine;

public class GunSelection : MonoBehaviour {

    public TextMesh txTotalSocre;
    public GameObject Locked;
    public GameObject[] Guns;
    private int  Currentindex ;
    private bool IscurrentGunLocked ;
    private int Totalscore;
    private int[] gunPoints;
    private int shownGun;
    public GameObject right;
    public GameObject left;
    RaycastHit hit;
    public GameObject Select;
    public GameObject buyButton;
    public GameObject backButton;
	#region Exit

	AndroidJavaClass exitClass;

	
	AndroidJavaObject exitClassObject; 
	#endregion

	
	 public AudioClip buttonClick;
	
	// Use this for initialization
	void Start () {
		if (Application.platform == RuntimePlatform.Android)
		{
			exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity"); 
			exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
			exitClassObject.Call("CreateExitDialog");
		}

        Time.timeScale = 1;
        txTotalSocre.text = "Total Score = " + PlayerPrefs.GetInt("Score").ToString();
        Totalscore = PlayerPrefs.GetInt("Score");
        // Prices by gun index: gun 0 costs nothing, and gun 1 needs a score above 2500.
        gunPoints = new int[] { 0 , 2500 };
        IscurrentGunLocked = false;
        Currentindex = 0;
        // shownGun is zero here, so gun 0 is always marked unlocked on entry.
        PlayerPrefs.SetInt("Gun" + shownGun, 1);
        }



	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			
			if (Application.platform == RuntimePlatform.Android)
			{
				// exitClassObject exists only on Android, which matches this guard.
				exitClassObject.Call("ShowExitDialog");
			}
			
		}
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit))
        {
			GetComponent<AudioSource>().PlayOneShot(buttonClick);
            if (hit.collider.gameObject == left)
            {
                // Gun Pass records the last arrow pressed, 0 for left and 1 for right, even when
                // the index cannot move.
                PlayerPrefs.SetInt("Gun Pass", 0);
                // Moves stop at either end of the array, so a click past the first or last gun
                // only writes Gun Pass.
                if (Currentindex > 0)
                {
                    Guns[Currentindex].SetActive(false);
                    Currentindex--;
                    Guns[Currentindex].SetActive(true);
                    // shownGun follows Currentindex and drives the lock check and purchases.
                    shownGun = Currentindex;
                    
                }
                
                
                
            }
            
            if (hit.collider.gameObject == right)
            {
                PlayerPrefs.SetInt("Gun Pass", 1);
                if (Currentindex < Guns.Length-1)
                {
                    Guns[Currentindex].SetActive(false);
                    Currentindex++;
                    Guns[Currentindex].SetActive(true);
                    if (Currentindex > 0)
                    {
                        shownGun = Currentindex;
                    }
                    
                }
               
            }
			
			if(hit.collider.gameObject == Select)
			{
				// Select loads the next scene index without checking the lock state.
				Application.LoadLevel(Application.loadedLevel+1);

			}
            if (hit.collider.gameObject == buyButton)
            {
                CheckLocked(shownGun);
                Debug.Log(shownGun);
            }
            
            if(hit.collider.gameObject == backButton)
            {
                Application.LoadLevel(0);
            }
           

            
        }
        // The lock panel shows while the shown gun is locked.
        if (PlayerPrefs.GetInt("Gun" + shownGun) == 1)
        {
            Locked.SetActive(false);
            IscurrentGunLocked = false;
        }
        else { Locked.SetActive(true); IscurrentGunLocked = true; }

        
		
	}

    void CheckLocked(int current)
    {
        // The score must be strictly above the price, and gun 0 is excluded. For gun 1, a
        // Totalscore of 3000 stores Gun1 = 1, while exactly 2500 leaves it locked. Totalscore is
        // read once in Start and a purchase does not reduce it.
        if (Totalscore > gunPoints[current] && current > 0)
        {
            Debug.Log("here");
            IscurrentGunLocked = false;
            PlayerPrefs.SetInt("Gun" + shownGun, 1);
            
        }
        else { IscurrentGunLocked = true; }

    }
}
