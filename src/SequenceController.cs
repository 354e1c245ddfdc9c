using UnityEngine;
using System.Collections;

public class SequenceController : MonoBehaviour
{

    public static bool newchk1;
    public static bool newchk4;
    public static bool newchk7;
    public static bool newchk10 = false;
    public bool onlyone;
    public GameObject sniper;
    // Use this for initialization
    void Start()
    {
        newchk10 = false;
        newchk1 = false;
        newchk4 = false;
        newchk7 = false;
        onlyone = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The level fails when the kill count reaches a step whose flag is still unset: one kill
        // without newchk10, two without newchk1, three without newchk4. onlyone starts it once.
        if (onlyone)
            return;
        if (playerhealth.Enemycounter == 1 && newchk10 == false)
        {
            StartCoroutine("lvlfailed");
        }
        if (playerhealth.Enemycounter == 2 && newchk10 == true && newchk1 == false)
        {
            StartCoroutine("lvlfailed");
        }
        if (playerhealth.Enemycounter == 3 && newchk10 == true && newchk1 == true && newchk4 == false)
        {
            StartCoroutine("lvlfailed");
        }

    }
    IEnumerator lvlfailed()
    {
        onlyone = true;
        yield return new WaitForSeconds(3);
       
        // Children are found by index (6, and child 0 of 35), so reordering the ui object's
        // children changes what gets hidden.
        GameObject.FindWithTag("ui").transform.GetChild(6).gameObject.SetActive(false);
        Time.timeScale = 0f;
        GameObject.FindWithTag("ui").transform.GetChild(35).GetChild(0).gameObject.SetActive(false);

        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
        playerhealth.barstop = true;
        sniper.SetActive(false);
    }

}
