/*
 * Probes ahead with a 2-unit ray each frame and records what it meets in static fields that other
 * scripts read. An Enemy hit becomes the shared target and has its movement script disabled; the
 * first such hit also sets it idle and enables punching. A police hit plays a kick and runs a
 * timed escape that ends by handing control to LevelStart's ene5. Start resets every static.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class DetectEnemyNum : MonoBehaviour
{
    RaycastHit hit;
    RaycastHit lefthit;
    RaycastHit ritehit;
    RaycastHit backhit;
    Ray ray;
    public Vector3 frontoffSets;
    public Vector3 leftoffSets;
    public Vector3 riteoffSets;
    public Vector3 backoffSets;

    public static int enemyTag;
    public static int enemyTag2;
    public static bool enemyDetected;

    /// <summary>
    /// While true, the next Enemy hit sets canPunch and plays idle; that hit clears the flag, so
    /// this happens once per reset.
    /// </summary>
    public static bool anicontroller = true;

    public static bool isCarDestroyed;

    public static bool isCar;
    public static bool isEscaped;
    public static bool hasEscaped;
    public static int carCounter;

    public static GameObject target;

    private GameObject obj;

    void Start()
    {
        enemyTag = 1;
        enemyTag2 = 1;
        anicontroller=true;

        carCounter = 0;
        isCarDestroyed = false;
        isCar = false;
        isEscaped = false;
        hasEscaped = false;

    }


    void Update()
    {
        // TransformDirection ignores scale, so this vector is always 2 units long, matching the
        // cast's 2-unit limit; frontoffSets is added in world axes and does not turn with the
        // object.
        Vector3 forward = transform.TransformDirection(Vector3.forward*2);
        Debug.DrawRay(transform.position + new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), forward, Color.red);
        if (Physics.Raycast(transform.position + new Vector3(frontoffSets.x, frontoffSets.y, frontoffSets.z), forward ,out hit,2))
        {
            if (hit.collider.tag == "Enemy")
            {
                target = hit.collider.gameObject;
                enemyTag = hit.collider.gameObject.GetComponent<PlayerDetector>().tag;
                hit.collider.gameObject.GetComponent<charterscript2>().enabled = false;
                if (anicontroller)
                {
                    enemyDetector.canPunch = true;
                    hit.collider.gameObject.GetComponent<Animation>().CrossFade("idle");
                  anicontroller = false;
                }
             
            }
            else
            { 
                 // Any other tag, police included, clears bar2.playerHealth; frames where the ray
                 // hits nothing leave it unchanged.
                 bar2.playerHealth = false;
            }

            if (hit.collider.tag == "police" && !isEscaped)
            {
                enemyDetector.aniController = true;
                GetComponentInParent<Animation>().CrossFade("kick");
                obj = hit.collider.gameObject;
                // isEscaped starts the escape once while the ray keeps hitting police; Start clears it.
                isEscaped = true;
                StartCoroutine("delay");
            }

        }

        

    }

    IEnumerator delay()
    {
       
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(obj, iTween.Hash("z", 0.1821f, "islocal", true));
        yield return new WaitForSeconds(1f);
        // Retagging to done stops the police check from matching this object even after isEscaped
        // is reset.
        obj.tag = "done";
        hasEscaped = true;

        GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");

        GameObject.FindWithTag("MainCamera").GetComponent<LevelStart>().ene5.GetComponent<charterscript2>().enabled = true;
        GameObject.FindWithTag("MainCamera").GetComponent<LevelStart>().ene5.GetComponent<Animation>().CrossFade("walk");


    }
}
