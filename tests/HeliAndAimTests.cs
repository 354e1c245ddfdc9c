/*
 * Builds three small scenes. A helicopter's crash trigger fails level 4, and its rotor, tyre and
 * slow-rotate scripts turn their objects. An aim ray sets destroyOnCollision.targetPoint, and an
 * enemy gun fires when Return is pressed. Vectors are compared through ToString, which rounds to
 * one decimal.
 */
using UnityEngine;
using Xunit;

public class HeliAndAimTests
{
	[Fact]
	public void HeliHittingTheCrashZoneOnLevel4FailsAndTheRotatorsTurn ()
	{
		Play.Fresh (n => { }, 4);
		GameDialogs dialogs = SmallScene.Dialogs ();
		GameObject heli = SmallScene.Make ("heli");
		heli.AddComponent<CharacterController> ();
		heliCrash crash = heli.AddComponent<heliCrash> ();
		crash.fighter = SmallScene.Make ("fighter");
		SmallScene.Box ("ground", new Vector3 (0, -10, 0), "crash");
		Transform bigFan = SmallScene.Make ("big fan").AddComponent<heliBigFanRotate> ().transform;
		Transform smallFan = SmallScene.Make ("small fan").AddComponent<heliSmallFanRotate> ().transform;
		Transform tyre = SmallScene.Make ("tyre").AddComponent<tyrerotate> ().transform;
		Transform tyre1 = SmallScene.Make ("tyre 1").AddComponent<tyrerotate1> ().transform;
		slowrotate2 slow = SmallScene.Make ("slow").AddComponent<slowrotate2> ();
		slow.rotateSpeed = 500;

		// Three frames of turning; the expected directions below follow from those frames and from
		// rotateSpeed 500 on the slow rotator.
		Engine.Step (3);
		Assert.Equal ("(1.0, 0.0, 0.3)", bigFan.forward.ToString ());
		Assert.Equal ("(0.0, -1.0, 0.0)", smallFan.forward.ToString ());
		Assert.Equal ("(0.0, -0.5, 0.9)", tyre.forward.ToString ());
		Assert.Equal ("(-0.5, 0.9, 0.0)", tyre1.TransformDirection (Vector3.up).ToString ());
		Assert.Equal ("(0.5, 0.0, 0.9)", slow.transform.forward.ToString ());

		// Moving the heli into the crash-tagged ground box hides the fighter at once, shows the
		// failed dialog one second later and stops time.
		heli.transform.position = new Vector3 (0, -10, 0);
		Engine.Step ();
		Assert.False (crash.fighter.activeSelf);
		Play.Seconds (0.9f);
		Assert.False (dialogs.failed.activeSelf);
		Play.Seconds (0.1f);
		Assert.True (dialogs.failed.activeSelf);
		Assert.Equal (0, Time.timeScale);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void AimRaySetsTheTargetPointPastBullets ()
	{
		Play.Fresh (n => { }, 3);
		GameObject aim = SmallScene.Make ("aim");
		aim.AddComponent<TargetDefiner> ();
		SmallScene.Box ("wall", new Vector3 (0, 0, 10));
		Engine.Step ();
		// The wall box is centred at z 10 with size 1, so its near face at 9.5 becomes the target
		// point.
		Assert.Equal (new Vector3 (0, 0, 9.5f).ToString (), destroyOnCollision.targetPoint.ToString ());

		SmallScene.Box ("bullet", new Vector3 (0, 0, 5), "Bullet");
		// A Bullet-tagged box in the ray's path leaves the target point on the wall.
		aim.transform.position = new Vector3 (0, 0.2f, 0);
		Engine.Step ();
		Assert.Equal (new Vector3 (0, 0, 9.5f).ToString (), destroyOnCollision.targetPoint.ToString ());
		SmallScene.NoErrors ();
	}

	[Fact]
	public void EnemyGunFiresOnReturnAtMostEveryHalfSecond ()
	{
		Play.Fresh (n => { }, 3);
		GameObject bullet = Engine.Prefab ("enemy bullet");
		bullet.tag = "Bullet";
		bullet.AddComponent<Rigidbody> ();
		GameObject gun = SmallScene.Make ("enemy gun");
		gun.transform.LookAt (new Vector3 (1, 0, 0));
		EnemybulletShooter shooter = gun.AddComponent<EnemybulletShooter> ();
		shooter.bullet = bullet.transform;
		shooter.spawner = SmallScene.Make ("muzzle", new Vector3 (1, 2, 3), gun.transform).transform;
		Engine.Step ();

		// Return is pressed six times about 0.2 s apart; the assertions afterwards expect two
		// Bullet-tagged objects in the scene.
		for (int i = 0; i < 6; i++) {
			Play.Seconds (0.2f);
			Engine.PressKey (KeyCode.Return);
			Engine.Step ();
		}
		GameObject[] shots = GameObject.FindGameObjectsWithTag ("Bullet");
		Assert.Equal (2, shots.Length);
		// Shots leave along the gun's facing (+x, set by LookAt) at speed 100, from the muzzle at
		// (1, 2, 3).
		Assert.Equal (100, shots [0].GetComponent<Rigidbody> ().velocity.x, 3);
		Assert.Equal (new Vector3 (1, 2, 3).ToString (), shots [1].transform.position.ToString ());
		SmallScene.NoErrors ();
	}
}
