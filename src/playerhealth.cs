/*
 * Runs the player side of one level. Start resets the shared static counters. Each frame, Update
 * refills an empty magazine through a reload coroutine, shows ammo and kill counts, and watches
 * for the level to end. Reaching the kill goal for the current build index starts lvlcomplete, and
 * bar.barstop starts lvlfailed. Both show a GameDialogs dialog, set Time.timeScale to 0 and set
 * barstop. The statics outlive scene loads, so Start clears them to stop values carrying over from
 * a previous level, and the checking, complete and failing flags keep each coroutine from starting
 * more than once.
 */
using UnityEngine;
using System.Collections;

public class playerhealth : MonoBehaviour
{
	public TextMesh tm_enemy;
	public TextMesh bulletfinish;
	public GameObject bloodscreen;
	public GameObject maincamera;
	public GameObject sniper;
	public static int bulletcounter;

	/// <summary>
	/// Kills so far. This class only resets it and compares it with the goal; it never increments
	/// it.
	/// </summary>
	public static int Enemycounter;
	public static bool barstop;
	/// <summary>
	/// True from the start of a reload until its refill. Reload, Reload2 and OnDisable clear it.
	/// </summary>
	public static bool checking;
	/// <summary>
	/// Set once the kill goal is met. It stops further goal checks and freezes the kill text.
	/// </summary>
	public static bool complete;
	public AudioClip deathsound;
	public TextMesh bullet;
	/// <summary>
	/// Rounds left. It starts at BulletMagnizine, but every reload sets it to 10 whatever that
	/// field holds.
	/// </summary>
	public static int Magzine;
	public int BulletMagnizine;
	/// <summary>
	/// Grows by CharterScript.timeSpawn every frame with no deltaTime factor, so how fast it grows
	/// depends on frame rate.
	/// </summary>
	public static float timehealth = 0;
	/// <summary>
	/// Keeps lvlfailed to a single start per activation.
	/// </summary>
	bool failing;

	void Start ()
	{
		complete = false;
		checking = false;
		Magzine = BulletMagnizine;
		bulletcounter = 0;
		timehealth = 0;
		Enemycounter = 0;
		barstop = false;
		// All forty Hit_Body counters are statics, so they are zeroed here for the new scene.
		Hit_Body.enemycount1 = 0;
		Hit_Body.enemycount2 = 0;
		Hit_Body.enemycount3 = 0;
		Hit_Body.enemycount4 = 0;
		Hit_Body.enemycount5 = 0;
		Hit_Body.enemycount6 = 0;
		Hit_Body.enemycount7 = 0;
		Hit_Body.enemycount8 = 0;
		Hit_Body.enemycount9 = 0;
		Hit_Body.enemycount10 = 0;
		Hit_Body.enemycount11 = 0;
		Hit_Body.enemycount12 = 0;
		Hit_Body.enemycount13 = 0;
		Hit_Body.enemycount14 = 0;
		Hit_Body.enemycount15 = 0;
		Hit_Body.enemycount16 = 0;
		Hit_Body.enemycount17 = 0;
		Hit_Body.enemycount18 = 0;
		Hit_Body.enemycount19 = 0;
		Hit_Body.enemycount20 = 0;
		Hit_Body.enemycount21 = 0;
		Hit_Body.enemycount22 = 0;
		Hit_Body.enemycount23 = 0;
		Hit_Body.enemycount24 = 0;
		Hit_Body.enemycount25 = 0;
		Hit_Body.enemycount26 = 0;
		Hit_Body.enemycount27 = 0;
		Hit_Body.enemycount28 = 0;
		Hit_Body.enemycount29 = 0;
		Hit_Body.enemycount30 = 0;
		Hit_Body.enemycount31 = 0;
		Hit_Body.enemycount32 = 0;
		Hit_Body.enemycount33 = 0;
		Hit_Body.enemycount34 = 0;
		Hit_Body.enemycount35 = 0;
		Hit_Body.enemycount36 = 0;
		Hit_Body.enemycount37 = 0;
		Hit_Body.enemycount38 = 0;
		Hit_Body.enemycount39 = 0;
		Hit_Body.enemycount40 = 0;

		// Only build indexes 3 and 4 set the speed, to 2 and 10; other levels keep whatever value
		// CharterScript.speed already holds.
		if (Application.loadedLevel == 3) {
			CharterScript.speed = 2;
		}
		if (Application.loadedLevel == 4) {
			CharterScript.speed = 10;
		}


	}
	
	// Deactivating the player stops the coroutines, so their flags are cleared for its return.
	void OnDisable ()
	{
		checking = false;
		complete = false;
		failing = false;
	}

	// Update is called once per frame
	void Update ()
	{
		
		// Without zoom, Reload runs. When zoomed, Reload2 runs, which drops zoom for the bolt and
		// restores it afterwards.
		// checking holds from the start of a reload to its refill, so an empty magazine starts one.
		if (Magzine <= 0 && !checking && !Gun.Zooming) {
			checking = true;
			StartCoroutine ("Reload");
		}
		if (Magzine <= 0 && !checking && Gun.Zooming) {
			checking = true;
			StartCoroutine ("Reload2");
		}

		// The ammo text is rewritten every frame, whether or not it changed.
		bullet.text = Magzine.ToString ();

		if (!complete)
			tm_enemy.text = Enemycounter.ToString ();
		timehealth += CharterScript.timeSpawn;

		// Failure is triggered by bar.barstop, not by this class's own barstop.
		if (bar.barstop && !failing) {
			failing = true;
			StartCoroutine ("lvlfailed");
		}

		// Each build index has a kill goal, for example index 4 completes at 8 kills. The text is
		// pinned so extra kills are not shown. Once complete, lvlcomplete is running: no more starts.
		if (complete)
			return;
		// Goals by build index: 3 needs 3 kills; 4 and 5 need 8; 6 needs 10; 7 to 9 need 15; 10
		// needs 20; 11 needs 25; 12 to 14 need 30; 15 needs 32; 16 needs 33; 17 needs 40. Because
		// the test is >=, overshooting still completes the level. Other indexes never complete.
		if (Application.loadedLevel == 3 && Enemycounter >= 3) {
			complete = true;
			StartCoroutine ("lvlcomplete");
			tm_enemy.text = "3";
		}

		if (Application.loadedLevel == 4 && Enemycounter >= 8) {
			complete = true;
			StartCoroutine ("lvlcomplete");
			tm_enemy.text = "8";
		}

		if (Application.loadedLevel == 5 && Enemycounter >= 8) {
			complete = true;
			tm_enemy.text = "8";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 6 && Enemycounter >= 10) {
			complete = true;
			tm_enemy.text = "10";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 7 && Enemycounter >= 15) {
			complete = true;
			tm_enemy.text = "15";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 8 && Enemycounter >= 15) {
			complete = true;
			tm_enemy.text = "15";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 9 && Enemycounter >= 15) {
			complete = true;
			tm_enemy.text = "15";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 10 && Enemycounter >= 20) {
			complete = true;
			tm_enemy.text = "20";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 11 && Enemycounter >= 25) {
			complete = true;
			tm_enemy.text = "25";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 12 && Enemycounter >= 30) {
			complete = true;
			tm_enemy.text = "30";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 13 && Enemycounter >= 30) {
			complete = true;
			tm_enemy.text = "30";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 14 && Enemycounter >= 30) {
			complete = true;
			tm_enemy.text = "30";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 15 && Enemycounter >= 32) {
			complete = true;
			tm_enemy.text = "32";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 16 && Enemycounter >= 33) {
			complete = true;
			tm_enemy.text = "33";
			StartCoroutine ("lvlcomplete");
		}
		if (Application.loadedLevel == 17 && Enemycounter >= 40) {
			complete = true;
			tm_enemy.text = "40";
			StartCoroutine ("lvlcomplete");
		}

	}

	IEnumerator lvlfailed ()
	{
		// Indexes 3, 4, 5, 8, 9, 10, 13, 16 and 17 take this branch, and 6, 7, 11, 12, 14 and 15
		// take the next. Any other index ends the coroutine with no dialog.
		if (Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 13 || Application.loadedLevel == 16 || Application.loadedLevel == 17) {
	
			yield return new WaitForSeconds (0.1f);
			// If isSniper is false after the wait, nothing happens here. Since failing is reset
			// only in OnDisable, failure is not tried again in this activation.
			if (TimeController.isSniper) {
				LevelStart.playbuttoncheck = false;

				yield return new WaitForSeconds (0.2f);

				GetComponent<AudioSource>().clip = deathsound;
				GetComponent<AudioSource>().PlayOneShot(deathsound);

				// SendMessageUpwards calls SetTar2 on the camera object and on its ancestors.
				maincamera.SendMessageUpwards ("SetTar2");

				yield return new WaitForSeconds (1.2f);
				bullet.gameObject.SetActive (false);
				bloodscreen.SetActive (false);

				yield return new WaitForSeconds (0.2f);
				// Time.timeScale drops to 0 only after the last wait, because a scaled
				// WaitForSeconds would not finish while paused.
				maincamera.gameObject.GetComponent<GameDialogs> ().Dia_Failed ();
				// Child 6 of the object tagged ui is picked by position, so reordering that
				// hierarchy changes which object gets hidden.
				GameObject.FindWithTag ("ui").transform.GetChild (6).gameObject.SetActive (false);
				Time.timeScale = 0;
				barstop = true;
				sniper.SetActive (false);


			}
		}

		if (Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 14 || Application.loadedLevel == 15) {
			yield return new WaitForSeconds (0.1f);
			if (TimeController.isSniper) {
				LevelStart.playbuttoncheck = false;
				
				yield return new WaitForSeconds (0.2f);

				// Unlike the first branch, this one also hides ui children 40 and 41 and plays the
				// death animation on the player.
				GameObject.FindWithTag ("ui").transform.GetChild (6).gameObject.SetActive (false);
				GameObject.FindWithTag ("ui").transform.GetChild (40).gameObject.SetActive (false);
				GameObject.FindWithTag ("ui").transform.GetChild (41).gameObject.SetActive (false);

				transform.GetComponent<Animation> ().CrossFade ("death");

				GetComponent<AudioSource>().clip = deathsound;
				GetComponent<AudioSource>().PlayOneShot(deathsound);

				maincamera.SendMessageUpwards ("SetTar2");

				yield return new WaitForSeconds (1.2f);
				bullet.gameObject.SetActive (false);
				bloodscreen.SetActive (false);
				yield return new WaitForSeconds (0.2f);
				maincamera.gameObject.GetComponent<GameDialogs> ().Dia_Failed ();
				Time.timeScale = 0;
				barstop = true;
				sniper.SetActive (false);


			}
		}


	}

	IEnumerator Reload ()
	{
		// If Gun.Zooming is true by the time this runs, the body is skipped and checking stays
		// true.
		if (!Gun.Zooming) {
			yield return new WaitForSeconds (0.1f);
			// The bolt animation sits on the fourth child of the first child. Its Animation
			// component is enabled before CrossFade is called.
			transform.GetChild(0).GetChild(3).GetComponent<Animation>().enabled=true;
			transform.GetChild(0).GetChild(3).GetComponent<Animation>().CrossFade("Bolt");

			// The refill lands 1.1 s after the start (0.1 + 1). Reload2 takes 2.11 s (0.01 + 0.1 +
			// 2).
			yield return new WaitForSeconds (1);
			Magzine = 10;
			checking = false;
		}

	}

	IEnumerator Reload2 ()
	{
		yield return new WaitForSeconds (0.01f);
		// No yield comes between this assignment and the check, so the check below always passes.
		Gun.Zooming = false;
		if (!Gun.Zooming) {
			yield return new WaitForSeconds (0.1f);
			transform.GetChild(0).GetChild(3).GetComponent<Animation>().enabled=true;
			transform.GetChild(0).GetChild(3).GetComponent<Animation>().CrossFade("Bolt");
			yield return new WaitForSeconds (2);
			Magzine = 10;
			// Zoom comes back on before checking clears, so the next empty magazine starts Reload2
			// again.
			Gun.Zooming = true;
			checking = false;
		}
	}

	IEnumerator lvlcomplete ()
	{
		// Waits 4 s of scaled time before hiding the HUD items and showing the success dialog.
		yield return new WaitForSeconds (4);

		bullet.gameObject.SetActive (false);
		bloodscreen.SetActive (false);
		print ("complete");
		maincamera.gameObject.GetComponent<GameDialogs> ().Dia_Success ();
		GameObject.FindWithTag ("ui").transform.GetChild (6).gameObject.SetActive (false);
		// Because complete stays true, Update never starts this coroutine again.
		Time.timeScale = 0;
		barstop = true;


	}
}
