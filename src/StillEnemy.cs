/*
 * Drives an enemy that keeps to the ground each frame, walks toward the Player-tagged target while
 * farther than farDist, and otherwise plays the firing animation, shooting sound and spark. Each
 * time it is closer than farDist and isHit is clear, it starts Decrease, which calls
 * PlayerHealthScript.HealthReduce three seconds later and clears isHit, so damage repeats about
 * every three seconds while in range.
 */
using UnityEngine;
using System.Collections;

public class StillEnemy : MonoBehaviour
{

    public Transform Myself;
    public float farDist;
    public string animationPlay;
    public AudioClip[] footstepSound;
    public float Speed = 3.0f;
    public Vector3 targetPosition;
    public int timethink;
    public Transform Target;
    public float distanceLimit;
    RaycastHit hit;
    bool isHit;
    private PlayerHealthScript PHS;
    public Transform fireSpark;
    public bool fireSparkCheck;
    public bool isPlayerStationary;
    public AudioClip enemyshootingSound, playerHitSound;
    int timeSpark;
    // Use this for initialization

    void Start()
    {

        isHit = false;
        Target = GameObject.FindGameObjectWithTag("Player").transform;
        PHS = FindObjectOfType(typeof(PlayerHealthScript)) as PlayerHealthScript;
        Myself.GetComponent<Animation>().CrossFade(animationPlay, 0.30f);


    }

    // Update is called once per frame


    void Update()
    {
        // Uses its own height so LookAt turns the enemy only around the vertical axis.
        Vector3 lookPosition = new Vector3(Target.position.x, transform.position.y, Target.position.z);
        Myself.GetComponent<Animation>().CrossFade(animationPlay, 0.30f);

        // Counts down in frames, then picks a random point within 200 units on x and z and a new
        // wait of 100 to 499 frames.
        if (timethink <= 0)
        {
            targetPosition = new Vector3(Random.Range(-200, 200), 0, Random.Range(-200, 200));
            timethink = Random.Range(100, 500);
        }
        else timethink--;
        if (Physics.Raycast(transform.position, -Vector3.up, out hit, 10) && hit.collider.tag == "scene")
        {
            // Snaps onto ground tagged scene within 10 units below; the upward offset is tiny
            // because it is scaled by deltaTime.
            transform.position = hit.point + Vector3.up * 0.1f * Time.deltaTime;
        }

        // At exactly farDist the enemy fires, but the strict < test below starts no damage.
        if (CalculateDistance(transform.position, Target.position) > farDist)
        {


            transform.GetComponent<Animation>().Play(animationPlay);
            if (fireSpark)
                fireSpark.gameObject.SetActive(false);
            // Walks at a fixed 0.9 units per second.
            transform.position = Vector3.MoveTowards(transform.position, Target.position, 0.9f * Time.deltaTime);
            transform.LookAt(lookPosition);
			GetComponent<AudioSource>().Stop();
        }
        else
        {
            transform.GetComponent<Animation>().Play("Fire_standing");
            if (!GetComponent<AudioSource>().isPlaying && GetComponent<Animation>().isPlaying)
            {
                GetComponent<AudioSource>().clip = enemyshootingSound;
                GetComponent<AudioSource>().Play();
                Debug.Log("Out Side");
                if (fireSpark)
                    fireSpark.gameObject.SetActive(true);

            }

            transform.LookAt(lookPosition);

        }

        if (CalculateDistance(transform.position, Target.position) < farDist && isHit == false)
        {
            Debug.Log("Enter in the Area");
            StartCoroutine("Decrease");
            isHit = true;


        }
    }
    public float CalculateDistance(Vector3 position, Vector3 target)
    {
        return Vector3.Distance(position, target);
    }


    IEnumerator Decrease()
    {


        yield return new WaitForSeconds(3f);
        PHS.HealthReduce();

        isHit = false;


    }
}
