/*
 * Two tests step enemy scenes through the engine and check what the enemies and the player's
 * health do. The first builds a camera holding PlayerHealthScript, with three health markers and a
 * hidden dialog whose three collider buttons sit at x = 2, 4 and 6. It adds a tagged player at the
 * origin, two StillEnemy shooters at z = ±7, and two walkers. It then steps until the shooters
 * fire, times the loss of markers, waits for the game-over dialog and taps restart. The second
 * test checks that an Enemy2 on a path is already firing after one step while the player has an
 * FPSInputController.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Enemies that walk up to the player and fire (StillEnemy, EnemyMovement, EnemyMovement2),
/// and the player's health markers with the game-over dialog (PlayerHealthScript).</summary>
public class ShooterEnemyTests
{

	[Fact]
	public void StillEnemyFiresEveryThreeSecondsUntilTheGameIsOver ()
	{
		// Counts runs of the builder lambda; reaching 2 after the restart tap shows that level 7
		// was built again.
		int builds = 0;
		// These are filled inside the lambda so the asserts can reach them; enemy ends up as the
		// second shooter (z = 7) because the loop overwrites it.
		GameObject dialog = null, enemy = null, walker = null, walker2 = null;
		Transform[] markers = null;
		Play.Fresh (n => {
			builds++;
			GameObject camera = SmallScene.Make ("Main Camera", new Vector3 (0, 100, 0));
			camera.AddComponent<AudioSource> ();
			PlayerHealthScript health = camera.AddComponent<PlayerHealthScript> ();
			health.Cam = camera.AddComponent<Camera> ();
			markers = health.playerhealth = Enumerable.Range (0, 3).Select (i => SmallScene.Make ("health " + i, Vector3.zero).transform).ToArray ();
			dialog = health.dia_missionFailed = SmallScene.Make ("dia_missionFailed", Vector3.zero);
			health.button_level = SmallScene.Make ("level", new Vector3 (2, 100, 5));
			health.button_rest = SmallScene.Make ("restart", new Vector3 (4, 100, 5));
			health.button_main = SmallScene.Make ("main", new Vector3 (6, 100, 5));
			foreach (GameObject button in new[] { health.button_level, health.button_rest, health.button_main }) {
				button.AddComponent<BoxCollider> ();
				button.transform.parent = dialog.transform;
			}
			// The dialog starts hidden, and the test later waits for it to become active as the
			// sign of game over.
			dialog.SetActive (false);

			SmallScene.Make ("Player", Vector3.zero).tag = "Player";
			// Two shooters as far away on either side: they fire in the same frames.
			foreach (float z in new[] { -7f, 7f }) {
				enemy = SmallScene.Make ("shooter", new Vector3 (0, 0, z));
				enemy.AddComponent<Animation> ();
				enemy.AddComponent<AudioSource> ();
				StillEnemy shooter = enemy.AddComponent<StillEnemy> ();
				shooter.Myself = enemy.transform;
				shooter.animationPlay = "walk";
				// With farDist 5 the shooter that starts at z = 7 walks toward the player at the
				// origin, and the assert below expects it to stop with z between 4.9 and 5.
				shooter.farDist = 5;
			}
			// This walker starts 9 units from the player and is expected within 3 units of it by
			// the time the shooters fire.
			walker = SmallScene.Make ("walker", new Vector3 (0, 0, -9));
			walker.AddComponent<EnemyMovement> ();
			walker2 = SmallScene.Make ("walker 2", new Vector3 (9, 0, 0));
			EnemyMovement2 approach = walker2.AddComponent<EnemyMovement2> ();
			// Starting 9 units out, with maxRange 10 and minRange 2, this walker is expected
			// between 6 and 8 units from the origin when firing starts.
			approach.maxRange = 10;
			approach.minRange = 2;
		}, 7);
		// After one step the shooters are still walking, so firing depends on closing to farDist
		// first.
		Engine.Step ();
		Assert.Equal ("walk", enemy.GetComponent<Animation> ().current);
		// StepUntil gives up after 200 steps and returns false, which fails the test instead of
		// hanging it.
		Assert.True (Engine.StepUntil (() => enemy.GetComponent<Animation> ().current == "Fire_standing", 200));
		Assert.InRange (enemy.transform.position.z, 4.9f, 5);
		Assert.True (enemy.GetComponent<AudioSource> ().isPlaying);
		Assert.True (walker.transform.position.magnitude < 3);
		Assert.InRange (walker2.transform.position.magnitude, 6, 8);

		// 2.9 s after the first shot no marker is lost yet; the extra 0.2 s crosses the
		// three-second mark (2.9 + 0.2 = 3.1), and marker 1 goes off while marker 2 stays on.
		Play.Seconds (2.9f);
		Assert.All (markers, m => Assert.True (m.gameObject.activeSelf));
		Play.Seconds (0.2f);
		Assert.False (markers [1].gameObject.activeSelf);
		Assert.True (markers [2].gameObject.activeSelf);
		Assert.False (PlayerHealthScript.isGameOver);

		// Later volleys remove every marker; game over shows the dialog, sets the static
		// isGameOver and freezes time with timeScale 0.
		Assert.True (Engine.StepUntil (() => dialog.activeSelf, 200));
		Assert.All (markers, m => Assert.False (m.gameObject.activeSelf));
		Assert.True (PlayerHealthScript.isGameOver);
		Assert.Equal (0, Time.timeScale);

		// The tap at x = 4 lines up with the restart button, so the asserts expect level 7 loaded
		// again and time running at scale 1.
		Engine.Tap (new Vector3 (4, 0, 0));
		Engine.Step ();
		Assert.Equal (2, builds);
		Assert.Equal (7, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		SmallScene.NoErrors (true);
	}

	[Fact]
	public void ShooterFiresWhileTheFirstPersonControllerIsOn ()
	{
		GameObject shooter = null;
		Play.Fresh (n => {
			GameObject player = SmallScene.Make ("Player");
			player.tag = "Player";
			player.AddComponent<FPSInputController> ();
			// The shooter stands 20 units ahead on +z, with a 10-unit path that starts where it
			// stands.
			shooter = SmallScene.Make ("shooter", new Vector3 (0, 0, 20));
			shooter.AddComponent<Animation> ();
			shooter.AddComponent<AudioSource> ();
			shooter.AddComponent<Rigidbody> ();
			shooter.AddComponent<CharterScript> ().pathsGiven = SmallScene.Path (shooter.transform.position, 10);
			Enemy2 fire = shooter.AddComponent<Enemy2> ();
			fire.Myself = shooter.transform;
			fire.animationPlay = "walk";
		}, 12);
		// A single step must already switch the path script off, make the body kinematic, start
		// the sound and turn the shooter to face -z toward the player.
		Engine.Step ();
		Assert.False (shooter.GetComponent<CharterScript> ().enabled);
		Assert.True (shooter.GetComponent<Rigidbody> ().isKinematic);
		Assert.True (shooter.GetComponent<AudioSource> ().isPlaying);
		Assert.True (shooter.transform.forward.z < -0.99f);
		Assert.Equal ("Fire_standing", shooter.GetComponent<Animation> ().current);
		SmallScene.NoErrors ();
	}
}
