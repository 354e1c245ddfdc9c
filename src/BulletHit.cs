/*
 * Tracks this level's score, adds each award to a saved "Score" total, and on Android ties the
 * back key to a native exit dialog. Start builds the dialog through the Java bridge and clears the
 * adsCheck flags. Update then refreshes the tagged enemy list, derives the target score and, on
 * Escape release, shows that dialog, so Start must run before the first release.
 */
using UnityEngine;
using UnityEngine.UI;




public class BulletHit : MonoBehaviour {

    public int scoreUp;

    public TextMesh scoreCal;

    public enum LevelSelect
    {
        Level1,
        Level2,
        Level3,
        Level4,
        Level5
    }

    /// <summary>
    /// Update maps this to targetscore: Level1 gives 1000 and each later level adds 500, so Level5
    /// gives 3000.
    /// </summary>
    public LevelSelect levelSelect;
    int targetscore;

    public GameObject dia_missionComplete;

    AndroidJavaClass exitClass;
    AndroidJavaObject exitClassObject;

    public GameObject spwnr;

    GameObject[] Enemies;

    public bool isDestroy;

    public AudioClip audio_CompleteMission;


    

    void Start()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            
        exitClass=new AndroidJavaClass("com.unity.exitdialog.MainActivity");
        // The instance call returns the activity object whose CreateExitDialog and ShowExitDialog
        // are later invoked, and both calls sit behind the same Android check.
        exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
        exitClassObject.Call("CreateExitDialog");

        }


        adsCheck1 = false;
        adsCheck2 = false;
        adsCheck3 = false;
        adsCheck4 = false;
        adsCheck5 = false;

    }

    public Camera Cam;
    RaycastHit hit;

    public AudioClip buttonClick;

    void Update()
    {
        Enemies = GameObject.FindGameObjectsWithTag("Enemy");

        // This is recomputed every frame, so a changed levelSelect takes effect on the next frame.
        switch (levelSelect)
        {
            case LevelSelect.Level1:
                targetscore = 1000;
                break;
            case LevelSelect.Level2:
                targetscore = 1500;
                break;
            case LevelSelect.Level3:
                targetscore = 2000;
                break;
            case LevelSelect.Level4:
                targetscore = 2500;
                break;
            case LevelSelect.Level5:
                targetscore = 3000;
                break;
        }


        if (Input.GetKeyDown(KeyCode.Escape))
        {
          

        }

        // Unity reports the Android back button as Escape, and the dialog opens on release, not on
        // press.
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            if(Application.platform==RuntimePlatform.Android)
            {
                exitClassObject.Call("ShowExitDialog");
            }
           
        }
        

        

    }

    public GameObject button_level;
    public GameObject button_rest;
    public GameObject button_main;


    void OnGUI()
    {
    }

    /// <summary>
    /// For example, with scoreUp at 200 and points at 50, the label shows 250 and the saved Score
    /// rises by 50.
    /// </summary>
    public void ScoreIncrease(int points)
    {
        scoreUp += points;
        scoreCal.text = scoreUp.ToString();
        // Only the points are added to the saved "Score"; scoreUp is this level's running total.
        PlayerPrefs.SetInt("Score",(points+PlayerPrefs.GetInt("Score")));
    }

    bool adsCheck1;
    bool adsCheck2;
    bool adsCheck3;
    bool adsCheck4;
    bool adsCheck5;

   
}
