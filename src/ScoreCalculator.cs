/*
 * Adds 300 points per headshot and floats a headshot marker upward from its saved local position
 * for two seconds; iTween then calls Disappear on this object to hide it.
 */
using UnityEngine;

public class ScoreCalculator : MonoBehaviour
{

    int Score;
    public GameObject HeadShotScore;
    Vector3 StartPosition;
    // Use this for initialization
    void Start()
    {
        StartPosition = HeadShotScore.transform.localPosition;
    }
    public void ScoreCalculate()
    {
    }
    public void ScoreCalculateHeadShot()
    {
        Score = Score + 300;
        // Reset first so a repeat headshot restarts the rise.
        HeadShotScore.transform.localPosition = StartPosition;
        HeadShotScore.SetActive(true);
        iTween.MoveTo(HeadShotScore, iTween.Hash("y", 15.25125f, "islocal", true, "time", 2f, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "Disappear", "oncompletetarget", gameObject));

    }
    void OnGUI()
    {
    }

    void Disappear()
    {
        HeadShotScore.SetActive(false);
    }
}
