/*
 * Runs the hero's DetectEnemyNum against PlayerDetector walkers on level 14, and PlayerDetector3
 * on level 3, checking the game's static flags, animations and scene messages. Build puts the
 * detector on a child of the hero, with the other walker 6 units ahead and ene5 idle for
 * LevelStart. Tar2 and Hit count the messages the scene receives.
 */
using UnityEngine;
using Xunit;

/// <summary>The hero's DetectEnemyNum ray with the enemies' PlayerDetector, and PlayerDetector3.</summary>
public class DetectEnemyNumTests
{
	/// <summary>A scene receiver for the camera's SetTar2 message.</summary>
	class Tar2 : MonoBehaviour
	{
		public int calls;

		void SetTar2 ()
		{
			calls++;
		}
	}

	/// <summary>A scene receiver for the camera's hit message.</summary>
	class Hit : MonoBehaviour
	{
		public int calls;

		void hit ()
		{
			calls++;
		}
	}

	GameObject hero, other, ene5;

	/// <summary>Level 14: the hero at the origin facing +z; the other (an Enemy or the police) walks in from z = 6.</summary>
	void Build (string otherTag)
	{
		Play.Fresh (n => {
			GameObject cam = new GameObject ("Main Camera");
			cam.tag = "MainCamera";
			cam.transform.position = new Vector3 (0, 50, 0);
			cam.AddComponent<Camera> ();
			cam.AddComponent<Tar2> ();
			GameObject path = new GameObject ("path");
			new GameObject ("waypoint 1").transform.parent = path.transform;
			new GameObject ("waypoint 2").transform.parent = path.transform;
			hero = new GameObject ("hero");
			hero.AddComponent<Animation> ();
			new GameObject ("detector").transform.parent = hero.transform;
			hero.transform.GetChild (0).gameObject.AddComponent<DetectEnemyNum> ();
			other = Walker ("other", otherTag, new Vector3 (0, 0, 6), path);
			other.AddComponent<LookAtTarget> ().target = hero.transform;
			PlayerDetector detector = other.AddComponent<PlayerDetector> ();
			detector.player = hero;
			// The enemy test expects this value back as DetectEnemyNum.enemyTag once the walker is
			// stopped.
			detector.tag = 3;
			ene5 = Walker ("ene5", "Enemy", new Vector3 (10, 0, 6), path);
			// ene5 starts with its walker off; the police test expects it walking again after the
			// escape.
			ene5.GetComponent<charterscript2> ().enabled = false;
			cam.AddComponent<LevelStart> ().ene5 = ene5;
		}, 14);
	}

	/// <summary>
	/// Each walker gets a BoxCollider for the hero's detection ray to hit, plus an Animation and a
	/// speed-5 walker on the shared path.
	/// </summary>
	static GameObject Walker (string name, string tag, Vector3 position, GameObject path)
	{
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.transform.position = position;
		go.AddComponent<BoxCollider> ();
		go.AddComponent<Animation> ();
		charterscript2 walk = go.AddComponent<charterscript2> ();
		walk.speed = 5;
		walk.pathsGiven = path;
		return go;
	}

	[Fact]
	public void EnemyInReachIsStoppedAndTargeted ()
	{
		Build ("Enemy");
		// canPunch is static and outlives earlier tests, so it is cleared first; the later true
		// then comes from this run.
		enemyDetector.canPunch = false;
		Engine.Step ();
		// LookAtTarget is already off one step in; it is back on only after the walker has
		// stopped.
		Assert.False (other.GetComponent<LookAtTarget> ().enabled);

		Assert.True (Engine.StepUntil (() => !other.GetComponent<charterscript2> ().enabled, 200));
		Assert.Equal (3, DetectEnemyNum.enemyTag);
		Assert.True (enemyDetector.canPunch);
		Assert.Equal ("idle", other.GetComponent<Animation> ().current);
		float z = other.transform.position.z;
		Engine.Step (10);
		Assert.Equal (z, other.transform.position.z);
		Assert.True (other.GetComponent<LookAtTarget> ().enabled);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}

	[Fact]
	public void PoliceInReachIsKickedAndRetaggedDone ()
	{
		Build ("police");
		// Static flags preset to the opposite of what the kick must leave, so both changes are
		// seen in this run.
		bar2.playerHealth = true;
		enemyDetector.aniController = false;
		Assert.True (Engine.StepUntil (() => hero.GetComponent<Animation> ().current == "kick", 200));
		Assert.True (enemyDetector.aniController);
		Assert.False (bar2.playerHealth);
		Assert.Equal ("police", other.tag);

		// Within 2.1 s of the kick the retag to done lands, and with it the escape flag, the
		// camera's SetTar2 and ene5's restart.
		Play.Seconds (2.1f);
		Assert.Equal ("done", other.tag);
		Assert.True (DetectEnemyNum.hasEscaped);
		Assert.True (GameObject.Find ("Main Camera").GetComponent<Tar2> ().calls > 0);
		Assert.True (ene5.GetComponent<charterscript2> ().enabled);
		Assert.Equal ("walk", ene5.GetComponent<Animation> ().current);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}

	[Fact]
	public void PlayerNearPlayerDetector3IsHitOnceThenFails ()
	{
		Play.Fresh (n => { }, 3);
		GameDialogs dialogs = SmallScene.Dialogs ();
		Hit hits = dialogs.gameObject.AddComponent<Hit> ();
		PlayerDetector3 detector = SmallScene.Make ("enemy", new Vector3 (0, 0, 3)).AddComponent<PlayerDetector3> ();
		detector.player = SmallScene.Make ("hero");
		// The hit must come once within 2 s and the fail dialog only after a further 10 s; the
		// count staying at 1 shows no second hit.
		Play.Seconds (2);
		Assert.Equal (1, hits.calls);
		Assert.False (dialogs.failed.activeSelf);
		Play.Seconds (10);
		Assert.True (dialogs.failed.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, hits.calls);
		SmallScene.NoErrors ();
	}
}
