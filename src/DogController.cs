/*
 * Makes a dog chase the player and attack once in scenes 5, 6, 9 and 13, chosen by
 * Application.loadedLevel. Within 50 units the dog faces and runs toward the player at 2 units per
 * second. At attack range (3.5 units, or 2.8 in scene 6) it jumps, zeroes the life bar scale and
 * starts DogAttack, which stops the bar a second later. deathcheck is static, so one dog's attack
 * halts the chase of every dog using this script.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DogController : MonoBehaviour {
    public Transform player;
    public float distancedog;
    /// <summary>
    /// Start sets this back to false, so a dog whose Start runs later clears it for all dogs.
    /// </summary>
    public static bool deathcheck=false;
    public bool runcheck;
    public bool attackcheck;
    float speed = 2.0f;
    // Use this for initialization
    void Start () {
        distancedog = 0;
        runcheck = false;
        attackcheck = false;
        deathcheck = false;

    }
	
	// Update is called once per frame
	void Update () {
        if (Application.loadedLevel == 5)
        {
            // At 60 frames per second, step is about 0.033 units, so closing from 50 to 3.5 units
            // takes roughly 23 seconds.
            float step = speed * Time.deltaTime;


            distancedog = Vector3.Distance(player.transform.position, transform.position);

            if (distancedog <= 50 && runcheck == false && deathcheck == false)
            {


                transform.LookAt(player.transform.position);
                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, step);
                GetComponent<Animation>().CrossFade("run");
            }

            // This runs at most once per dog while attackcheck stays set; setting deathcheck here
            // also shuts the chase branch above from the next frame.
            if (distancedog <= 3.5 && attackcheck == false && deathcheck == false)
            {
                deathcheck = true;
                runcheck = true;
                GetComponent<Animation>().Stop("run");
                attackcheck = true;
                transform.LookAt(player.transform.position);
                GetComponent<Animation>().CrossFade("jump");
                // bar.lifeScale.x is zeroed as the jump starts.
                bar.lifeScale.x = 0;
                StartCoroutine("DogAttack");
                
            }

            // This branch sets deathcheck in the same frame it moves the dog, so it advances the
            // dog only a single step.
            if (runcheck == true && distancedog > 50 && deathcheck == false)
            {

                deathcheck = true;

                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, step);

                GetComponent<Animation>().CrossFade("run");
            }

        }

        // Scene 6 follows the same flow as scene 5 with a 2.8-unit attack range; the attack also
        // plays the player's death animation and hides two UI children.
        if (Application.loadedLevel == 6)
        {
            float step = speed * Time.deltaTime;


            distancedog = Vector3.Distance(player.transform.position, transform.position);

            if (distancedog <= 50 && runcheck == false && deathcheck == false)
            {


                transform.LookAt(player.transform.position);
                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, step);
                GetComponent<Animation>().CrossFade("run");
            }

            if (distancedog <= 2.8 && attackcheck == false && deathcheck == false)
            {
                deathcheck = true;
                runcheck = true;
                GetComponent<Animation>().Stop("run");
                attackcheck = true;
                transform.LookAt(player.transform.position);
                GetComponent<Animation>().CrossFade("jump");
                player.GetComponent<Animation>().CrossFade("death");
                bar.lifeScale.x = 0;
                // The object FindWithTag returns for tag ui needs at least 42 children, since
                // GetChild(41) is used.
                GameObject.FindWithTag("ui").transform.GetChild(40).gameObject.SetActive(false);
                GameObject.FindWithTag("ui").transform.GetChild(41).gameObject.SetActive(false);
                StartCoroutine("DogAttack");

            }

            if (runcheck == true && distancedog > 50 && deathcheck == false)
            {

                deathcheck = true;

                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, step);

                GetComponent<Animation>().CrossFade("run");
            }

        }
        // Scenes 9 and 13 repeat scene 5's logic, including the 3.5-unit attack range.
        if (Application.loadedLevel == 9 || Application.loadedLevel == 13)
        {
            float step = speed * Time.deltaTime;


            distancedog = Vector3.Distance(player.transform.position, transform.position);

            if (distancedog <= 50 && runcheck == false && deathcheck == false)
            {


                transform.LookAt(player.transform.position);
                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, step);
                GetComponent<Animation>().CrossFade("run");
            }

            if (distancedog <= 3.5 && attackcheck == false && deathcheck == false)
            {
                deathcheck = true;
                runcheck = true;
                GetComponent<Animation>().Stop("run");
                attackcheck = true;
                transform.LookAt(player.transform.position);
                GetComponent<Animation>().CrossFade("jump");
                bar.lifeScale.x = 0;
                StartCoroutine("DogAttack");

            }

            if (runcheck == true && distancedog > 50 && deathcheck == false)
            {

                deathcheck = true;

                transform.position = Vector3.MoveTowards(transform.position, player.transform.position, step);

                GetComponent<Animation>().CrossFade("run");
            }

        }
    }
    /// <summary>
    /// Sets bar.barstop one second after the jump starts, while the lifeScale change has already
    /// happened at once.
    /// </summary>
    IEnumerator DogAttack()
    {
        yield return new WaitForSeconds(1f);
        bar.barstop = true;
    }
}
