/*
 * These tests build a level-3 sniper scene and fire AS_Bullet objects at tagged parts. They check
 * body and head damage, the head-shot popup, picking up the health box, hitting traffic and the
 * failure dialog. Build fills the instance fields through Play.Fresh and steps once so that
 * start-up runs before any shot. Part gives every tagged collider a Hit_Body, except the head
 * tagged hit_head1, which the caller gives a Hit_Head. Fire places a bullet behind its target and
 * steps a frame. The counters Hit_Body.enemycount1, Hit_Body.ene1 and Hit_Head.head1 are static,
 * so every Hit_Body part reads and changes the same values.
 */
using UnityEngine;
using Xunit;

/// <summary>AS_Bullets hitting the Hit_Body / Hit_Head parts of a sniper level.</summary>
public class SniperHitTests
{
	/// <summary>
	/// These are set inside Build's lambda and used by the test methods that follow.
	/// </summary>
	GameObject enemy, head, popup, car, failed, healthBox, healthButton;

	/// <summary>Level 3: an enemy (body tagged ene1, head hit_head1), a traffic car, a health box, the dialogs.</summary>
	void Build ()
	{
		Play.Fresh (n => {
			GameObject cam = new GameObject ("Main Camera");
			cam.tag = "MainCamera";
			popup = Child ("HeadShotScore", cam, new Vector3 (0, 10, 5));
			popup.SetActive (false);
			cam.AddComponent<ScoreCalculator> ().HeadShotScore = popup;
			GameObject ui = new GameObject ("ui");
			ui.tag = "ui";
			// Thirty-six children make GetChild(35) valid; the pause object hangs under that last
			// one.
			for (int i = 0; i < 36; i++)
				Child ("ui " + i, ui, Vector3.zero);
			Child ("pause", ui.transform.GetChild (35).gameObject, Vector3.zero);
			failed = Child ("Dia_Failed", ui, Vector3.zero);
			failed.SetActive (false);
			GameObject sniper = new GameObject ("sniper");
			Child ("radar", sniper, Vector3.zero).AddComponent<RadarSystem> ();
			GameDialogs dialogs = cam.AddComponent<GameDialogs> ();
			dialogs.failed = failed;
			dialogs.allBG = Child ("allBG", ui, Vector3.zero);
			dialogs.Player = new GameObject ("Player");
			dialogs.sniper = sniper;
			dialogs.Cam = cam.AddComponent<Camera> ();
			cam.AddComponent<LevelStart> ();

			// The enemy is a root object tagged ene1 with a Hit_Body, and Status holds the hp the
			// asserts read.
			enemy = Part ("enemy", null, "ene1", Vector3.zero);
			enemy.AddComponent<Status> ();
			Part ("head", enemy, "hit_head1", new Vector3 (0, 2, 0)).AddComponent<Hit_Head> ();
			// The head is the enemy's only child, so index 0 is the head.
			head = enemy.transform.GetChild (0).gameObject;

			GameObject path = new GameObject ("path");
			Child ("waypoint", path, new Vector3 (50, 0, 0));
			car = new GameObject ("car");
			car.transform.position = new Vector3 (10, 0, 0);
			// The car follows a path with a single waypoint at x = 50; its tagged body part is
			// what a traffic hit strikes.
			car.AddComponent<CharterScript1> ().pathsGiven = path;
			Part ("car body", car, "traffic", new Vector3 (10, 0, 0));
			healthBox = Part ("health box", null, "health", new Vector3 (20, 0, 0));
			healthButton = new GameObject ("health button");
			healthButton.SetActive (false);
			// The health box already has a Hit_Body from Part because its tag is "health"; this
			// wires that Hit_Body to the box and the hidden button it shows.
			healthBox.GetComponent<Hit_Body> ().healtbox = healthBox;
			healthBox.GetComponent<Hit_Body> ().healthboxbtn = healthButton;
		}, 3);
		Engine.Step ();
	}

	static GameObject Child (string name, GameObject parent, Vector3 position)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = position;
		return go;
	}

	/// <summary>A tagged collider with a Hit_Body, as the sniper kit's target parts carry.</summary>
	static GameObject Part (string name, GameObject parent, string tag, Vector3 position)
	{
		GameObject go = new GameObject (name);
		go.tag = tag;
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = position;
		go.AddComponent<BoxCollider> ();
		// The head gets no Hit_Body here; the caller adds Hit_Head instead.
		if (tag != "hit_head1")
			go.AddComponent<Hit_Body> ();
		return go;
	}

	/// <summary>A bullet 3 units in front of the point, flying at it along +z.</summary>
	static void Fire (Vector3 at, int damage = 10)
	{
		GameObject bullet = new GameObject ("bullet");
		// Starting 3 units back along z, the bullet flies +z into the target during the step
		// below.
		bullet.transform.position = at - new Vector3 (0, 0, 3);
		bullet.AddComponent<AS_Bullet> ().Damage = damage;
		Engine.Step ();
	}


	[Fact]
	public void BodyAndHeadShotsDamageCountAndScore ()
	{
		Build ();
		Fire (Vector3.zero);
		// A body shot with the default damage 10 leaves hp at 90.
		Assert.Equal (90, enemy.GetComponent<Status> ().hp);
		Engine.Step ();
		Assert.Equal (1, Hit_Body.enemycount1);
		Assert.False (Hit_Body.ene1);

		Fire (head.transform.position);
		// The head shot still has Damage 10, yet hp drops from 90 to 60, and the popup is shown.
		Assert.Equal (60, enemy.GetComponent<Status> ().hp);
		Assert.True (Hit_Head.head1);
		Assert.True (popup.activeSelf);
		int count = Hit_Body.enemycount1;
		Engine.Step ();
		// Three Hit_Body parts are in the scene; the shared count still grows once a frame.
		Assert.Equal (count + 1, Hit_Body.enemycount1);

		Play.Seconds (2);
		// Two seconds later the popup is hidden again and has moved up from its start at y = 10.
		Assert.False (popup.activeSelf);
		Assert.Equal (15.25125f, popup.transform.localPosition.y, 3);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void HealthAndTrafficHitsAfterAHeadShot ()
	{
		Build ();
		Fire (head.transform.position);
		Assert.True (Hit_Head.head1);
		// After the head shot, hitting the health box hides the box and shows its button.
		Fire (healthBox.transform.position);
		Assert.False (healthBox.activeSelf);
		Assert.True (healthButton.activeSelf);

		// Hitting the car's tagged child stops the car's path script; two seconds later the
		// failure dialog is up and time is frozen.
		Fire (car.transform.GetChild (0).position);
		Assert.False (car.GetComponent<CharterScript1> ().enabled);
		Play.Seconds (2);
		Assert.True (failed.activeSelf);
		Assert.Equal (0, Time.timeScale);
		SmallScene.NoErrors ();
	}
}
