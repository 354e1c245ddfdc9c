using UnityEngine;
using Xunit;

/// <summary>Job 15: the melee hero's triggers (animationsControl) and a guard that arrests him (arrestPlayer).</summary>
public class HeroTriggerTests
{
	static GameObject Make (string name, Vector3 position, bool active = true)
	{
		GameObject go = new GameObject (name);
		go.transform.position = position;
		go.SetActive (active);
		return go;
	}

	static GameObject Box (string name, string tag, Vector3 position, bool trigger)
	{
		GameObject go = Make (name, position);
		go.tag = tag;
		go.AddComponent<BoxCollider> ().isTrigger = trigger;
		return go;
	}

	[Fact]
	public void AlarmWakesTheEnemiesAndAFallFromTheRoofFailsTheLevel ()
	{
		GameObject camera = null, hero = null, guard = null, failed = null, alarm = null, wall = null, floor = null;
		animationsControl control = null;
		Play.Fresh (n => {
			camera = Make ("Main Camera", new Vector3 (0, 100, 0));
			camera.tag = "MainCamera";
			camera.AddComponent<LevelStart> ();
			camera.AddComponent<JoystickEvent> ();
			GameDialogs dialogs = camera.AddComponent<GameDialogs> ();
			dialogs.Cam = camera.AddComponent<Camera> ();
			dialogs.failed = failed = Make ("Dia_Failed", Vector3.zero, false);
			dialogs.allBG = Make ("allBG", Vector3.zero, false);
			dialogs.sniper = Make ("sniper", Vector3.zero);
			GameObject radar = Make ("radar", Vector3.zero);
			radar.transform.parent = dialogs.sniper.transform;
			radar.AddComponent<RadarSystem> ();

			hero = Make ("hero", Vector3.zero);
			hero.tag = "Player";
			hero.AddComponent<CharacterController> ();
			hero.AddComponent<Animation> ();
			hero.AddComponent<AudioSource> ();
			dialogs.Player = hero;
			control = hero.AddComponent<animationsControl> ();
			control.MainCamera = camera;
			control.buttons = Make ("buttons", Vector3.zero);
			control.joystickorg = Make ("joystick", Vector3.zero);
			control.joystickup = Make ("joystick up", Vector3.zero, false);
			control.joystickfake = Make ("joystick fake", Vector3.zero, false);
			control.warning = Make ("warning", Vector3.zero, false);
			control.warningsound = Make ("warning sound", Vector3.zero, false);
			control.Enemy2 = Make ("Enemy2", Vector3.zero, false);
			control.Enemy3 = Make ("Enemy3", Vector3.zero, false);
			control.Enemy4 = Make ("Enemy4", Vector3.zero, false);
			control.Enemy1fake = Make ("Enemy1fake", Vector3.zero);
			control.Enemy2fake = Make ("Enemy2fake", Vector3.zero);
			control.Enemy3fake = Make ("Enemy3fake", Vector3.zero);
			alarm = Box ("alarm", "Untagged", new Vector3 (10, 0, 0), true);
			wall = Box ("Wall1", "Untagged", new Vector3 (20, 0, 0), true);
			floor = Box ("ground", "floor", new Vector3 (40, 0, 0), false);

			// A guard behind the hero, facing him.
			guard = Make ("guard", new Vector3 (0, 0, -1.2f));
			guard.AddComponent<CharacterController> ();
			guard.AddComponent<Animation> ();
			guard.AddComponent<LookAtTarget> ().enabled = false;
			guard.AddComponent<arrestPlayer> ();
		}, 4);
		enemyDetector.canPunch2 = false;
		Engine.Step ();
		Assert.True (enemyDetector.canPunch2);
		Assert.False (guard.GetComponent<CharacterController> ().enabled);
		Assert.True (guard.GetComponent<LookAtTarget> ().enabled);
		Assert.Equal ("idle", guard.GetComponent<Animation> ().current);

		hero.transform.position = alarm.transform.position;
		Engine.Step ();
		Assert.True (animationsControl.alarmOn);
		Assert.False (alarm.activeSelf);
		Assert.True (control.Enemy2.activeSelf && control.Enemy3.activeSelf && control.Enemy4.activeSelf);
		Assert.False (control.Enemy1fake.activeSelf || control.Enemy2fake.activeSelf || control.Enemy3fake.activeSelf);
		Assert.True (control.warningsound.activeSelf);
		Assert.True (control.warning.activeSelf);
		Play.Seconds (0.3f);
		Assert.False (control.warning.activeSelf);

		// The floor is safe until the climb over Wall1 arms the roof.
		hero.transform.position = floor.transform.position;
		Play.Seconds (1);
		Assert.True (control.buttons.activeSelf);
		Assert.False (failed.activeSelf);
		hero.transform.position = wall.transform.position;
		Engine.Step ();
		Assert.False (wall.activeSelf);
		Assert.Equal (1.5f, hero.transform.position.y, 3);
		Play.Seconds (0.6f);
		Assert.True (control.joystickorg.activeSelf);

		hero.transform.position = floor.transform.position;
		Engine.Step ();
		Assert.Equal ("dieforward", hero.GetComponent<Animation> ().current);
		Assert.False (control.buttons.activeSelf);
		Assert.False (control.joystickorg.activeSelf);
		Assert.False (camera.GetComponent<JoystickEvent> ().enabled);
		Assert.True (Engine.StepUntil (() => failed.activeSelf, 300));
		MeleeTests.NoErrors ();
	}
}
