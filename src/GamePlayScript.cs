/*
 * Creates an inactive template object that carries a Timer, clones it through gametime and
 * activates the clone with a duration of 12, then calls Start on t, the Timer of the template.
 */
using UnityEngine;

public class GamePlayScript : MonoBehaviour {

    GameObject timer;
    Timer t;
    
	// Use this for initialization
	void Start () {
        timer = new GameObject("timerForgame");
        t = timer.AddComponent<Timer>();
        timer.SetActive(false);

        gametime(12);
        t.Start();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    Timer gametime(int t)
    {
        GameObject go = (GameObject)Instantiate(timer, Vector3.zero, Quaternion.identity);
        go.SetActive(true);
        Timer goT = go.GetComponent<Timer>();
        goT.SetTimeDuration(t);
        return goT;
    }

}
