/*
 * Plays enemy patrol and fire on level 3 and checks that shooters of the three gun classes take
 * turns. The patrol test walks one enemy through patrol, stop, firing and back to patrol as the
 * player comes and goes. The drain tests read the life bar through bar's static lifeScale and
 * barstop.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Enemies patrol, stop and fire when the player is near, and their fire drains the life bar.</summary>
public class EnemyFightTests
{
	[Fact]
	public void EnemiesPatrolEngageAndResume ()
	{
		Level3 level = Play.Level3 ();
		GameObject enemy = level.Enemies [1];
		float start = enemy.transform.position.z;
		Play.Seconds (1);
		Assert.True (enemy.transform.position.z < start - 4);
		Assert.True (enemy.GetComponent<charterscript2> ().enabled);

		// Patrol hands over to charterstop, then charterstop to the firing script, each within 500
		// steps.
		Assert.True (Engine.StepUntil (() => enemy.GetComponent<charterstop> ().enabled, 500));
		Assert.False (enemy.GetComponent<charterscript2> ().enabled);
		Assert.True (Engine.StepUntil (() => enemy.GetComponent<gunparticles1> ().enabled, 500));
		Assert.False (enemy.GetComponent<charterstop> ().enabled);
		Assert.True (charterstop.lifeBarChecker);
		Assert.True (enemy.GetComponent<AudioSource> ().enabled);
		// Child 5 is the body with LookAtTarget; its forward z below -0.99 is almost straight
		// along -z.
		Transform body = enemy.transform.GetChild (5);
		Assert.True (body.GetComponent<LookAtTarget> ().enabled);
		Vector3 stopped = enemy.transform.position;
		Play.Seconds (1);
		Assert.Equal (stopped.z, enemy.transform.position.z);
		Assert.True (body.forward.z < -0.99f);
		Assert.NotNull (GameObject.FindWithTag ("chunks"));

		// Moving the player 40 units off breaks the engagement: within two steps the enemy patrols
		// again and its gun and sound stop.
		level.Player.transform.position = new Vector3 (0, 0, -40);
		Engine.Step (2);
		Assert.True (enemy.GetComponent<charterscript2> ().enabled);
		Assert.False (enemy.GetComponent<gunparticles1> ().enabled);
		Assert.False (enemy.GetComponent<AudioSource> ().enabled);
		Play.Seconds (1);
		Assert.NotEqual (stopped.z, enemy.transform.position.z);
		// With no enemy firing, the life bar drains no more once the last shot is 3 s old.
		Play.Seconds (2);
		float life = bar.lifeScale.x;
		Play.Seconds (1);
		Assert.Equal (life, bar.lifeScale.x);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}

	/// <summary>Two shooters of each gun class; the one that fired is killed during the shared
	/// cooldown as a missile kills it, its gun switched off and then destroyed.</summary>
	[Fact]
	public void AShooterKilledDuringTheCooldownLeavesTheOthersFiring ()
	{
		Play.Fresh (n => { }, 3);
		GameObject shot = Engine.Prefab ("shot");
		// The first shooter of each class is kept for removal; one shot per class after the first
		// step shows the second ones waiting.
		MonoBehaviour[] guns = { Gun<gunparticles> (shot), Gun<gunparticles4> (shot), Gun<gunparticles35> (shot) };
		Gun<gunparticles> (shot); Gun<gunparticles4> (shot); Gun<gunparticles35> (shot);
		Engine.Step ();
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("Untagged").Count (g => g.name == "shot(Clone)"));
		foreach (MonoBehaviour gun in guns) {
			gun.enabled = false;
			Object.Destroy (gun.gameObject);
		}
		// With the three that fired gone, the other three fire, giving six shots in all.
		Engine.Step (2);
		Assert.Equal (6, GameObject.FindGameObjectsWithTag ("Untagged").Count (g => g.name == "shot(Clone)"));
	}

	static MonoBehaviour Gun<T> (GameObject shot) where T : MonoBehaviour
	{
		GameObject go = SmallScene.Make (typeof (T).Name);
		// dynamic lets one helper set chunks and position on three unrelated classes; a missing
		// field would throw only at run time.
		dynamic gun = go.AddComponent<T> ();
		gun.chunks = shot;
		gun.position = go;
		return gun;
	}

	[Fact]
	public void EnemyFireEmptiesTheLifeBar ()
	{
		Level3 level = Play.Level3 ();
		Transform lifeBar = level.Health.transform.GetChild (0);
		// The 0.3 to 0.7 band checks a partial drain after one second of fire at this speed, not
		// an exact value.
		lifeBar.GetComponent<bar> ().drainSpeed = 0.5f;
		Assert.True (Engine.StepUntil (() => GameObject.FindWithTag ("chunks"), 1000));
		Play.Seconds (1);
		Assert.InRange (lifeBar.localScale.x, 0.3f, 0.7f);
		Assert.False (bar.barstop);

		Assert.True (Engine.StepUntil (() => bar.barstop, 100));
		Assert.Equal (0, bar.lifeScale.x);
	}

	[Fact]
	public void EnemyOnAOneWaypointPathStaysAtIt ()
	{
		Play.Fresh (n => { }, 3);
		GameObject path = SmallScene.Make ("path");
		SmallScene.Make ("waypoint", new Vector3 (0, 0, 2), path.transform);
		charterstop walk = SmallScene.Make ("enemy").AddComponent<charterstop> ();
		walk.speed = 5;
		walk.pathsGiven = path;
		Play.Seconds (1);
		// At speed 5 for 1 s the walker could pass well beyond 2 units, so ending at the single
		// waypoint shows it stops there; positions are compared in printed form.
		Assert.Equal (new Vector3 (0, 0, 2).ToString (), walk.transform.position.ToString ());
		SmallScene.NoErrors ();
	}
}
