/*
 * Four tests check path-walking scripts on objects that are created after Play.Fresh runs an empty
 * builder, so only the engine steps drive them. A charterscript4 zombie walks to a girl box,
 * attacks once and then idles while the girl dies. A charterscript2 dancer with DanceWalk pauses
 * at P1 to dance and then shows P2. A followPlayer closes on the player and switches on its
 * LookAtTarget2. A charterstopbike on a one-waypoint path stays on that waypoint.
 */
using UnityEngine;
using Xunit;

public class WalkerTests
{
	[Fact]
	public void ZombieAtTheGirlAttacksOnceAndTheGirlDies ()
	{
		Play.Fresh (n => { }, 3);
		GameObject girl = SmallScene.Box ("stopGirl", new Vector3 (0, 0, 10));
		girl.AddComponent<Animation> ();
		GameObject zombie = SmallScene.Make ("zombie");
		zombie.AddComponent<Animation> ();
		charterscript4 walk = zombie.AddComponent<charterscript4> ();
		walk.speed = 5;
		// The path starts at the origin and runs 20 units, passing the girl box at z = 10.
		walk.pathsGiven = SmallScene.Path (Vector3.zero, 20);
		walk.comondogirl = girl;
		walk.btns = SmallScene.Make ("buttons");
		walk.btns.SetActive (false);

		Assert.True (Engine.StepUntil (() => zombie.GetComponent<Animation> ().current == "attack", 500));
		// The position at the moment of attack is kept so the test can check that the zombie no
		// longer moves.
		Vector3 stopped = zombie.transform.position;
		Play.Seconds (1);
		Assert.Equal ("idle", zombie.GetComponent<Animation> ().current);
		Assert.Equal ("death", girl.GetComponent<Animation> ().current);
		Assert.Equal (stopped, zombie.transform.position);
		Assert.False (walk.btns.activeSelf);
		// The buttons are still hidden 1 s after the attack and shown by 3 s (1 + 2).
		Play.Seconds (2);
		Assert.True (walk.btns.activeSelf);
		// "ok2" is logged exactly once, so the attack is handled only once.
		Assert.Single (Engine.Log.FindAll (l => l == "ok2"));
		SmallScene.NoErrors ();
	}

	[Fact]
	public void DancerAtP1DancesThreeSecondsThenShowsP2 ()
	{
		Play.Fresh (n => { }, 3);
		GameObject p1 = SmallScene.Box ("P1", new Vector3 (0, 0, 5));
		GameObject p2 = SmallScene.Box ("P2", new Vector3 (0, 0, 15));
		p2.SetActive (false);
		GameObject dancer = SmallScene.Box ("dancer", Vector3.zero);
		dancer.AddComponent<Rigidbody> ();
		// walk3 plays before the dance and must be playing again after it.
		dancer.AddComponent<Animation> ().Play ("walk3");
		charterscript2 walk = dancer.AddComponent<charterscript2> ();
		walk.speed = 5;
		walk.pathsGiven = SmallScene.Path (Vector3.zero, 30);
		DanceWalk dance = dancer.AddComponent<DanceWalk> ();
		dance.p1 = p1;
		dance.p2 = p2;

		Assert.True (Engine.StepUntil (() => !p1.activeSelf, 500));
		Assert.False (walk.enabled);
		Assert.Equal ("dancerun", dancer.GetComponent<Animation> ().current);
		// At 2.9 s P2 is still hidden, and the extra 0.1 s reaches 3 s, when P2 shows and walking
		// resumes.
		Play.Seconds (2.9f);
		Assert.False (p2.activeSelf);
		Play.Seconds (0.1f);
		Assert.True (p2.activeSelf);
		Assert.True (walk.enabled);
		Assert.Equal ("walk3", dancer.GetComponent<Animation> ().current);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void FollowerClosesInAndTurnsThePlayerToIt ()
	{
		Play.Fresh (n => { }, 3);
		GameObject player = SmallScene.Make ("Player", new Vector3 (0, 0, 2));
		LookAtTarget2 look = player.AddComponent<LookAtTarget2> ();
		look.enabled = false;
		followPlayer follow = SmallScene.Make ("follower", new Vector3 (0, 0, -2)).AddComponent<followPlayer> ();
		follow.player = player;
		follow.tag = 5;

		// In 10 steps the follower moves from z = -2 to -1.5, which is 0.05 a step; comparing text
		// forms keeps tiny float drift from failing the assert.
		Engine.Step (10);
		Assert.Equal (new Vector3 (0, 0, -1.5f).ToString (), follow.transform.position.ToString ());
		Assert.False (look.enabled);
		// After 50 more steps, LookAtTarget2 is on, aims at the follower and has turned the player
		// toward -z.
		Engine.Step (50);
		Assert.True (look.enabled);
		Assert.Equal (follow.transform, look.target);
		Assert.True (player.transform.forward.z < -0.99f);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void BikeOnAOneWaypointPathStaysAtIt ()
	{
		Play.Fresh (n => { }, 3);
		GameObject path = SmallScene.Make ("path");
		// The single waypoint is at z = 2, and after a second of play the bike is expected to sit
		// exactly there.
		SmallScene.Make ("waypoint", new Vector3 (0, 0, 2), path.transform);
		charterstopbike walk = SmallScene.Make ("bike").AddComponent<charterstopbike> ();
		walk.speed = 5;
		walk.pathsGiven = path;
		Play.Seconds (1);
		Assert.Equal (new Vector3 (0, 0, 2).ToString (), walk.transform.position.ToString ());
		SmallScene.NoErrors ();
	}
}
