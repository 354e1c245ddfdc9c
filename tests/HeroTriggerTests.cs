/*
 * Moves the melee hero on level 4 onto the alarm, wall-climb and floor triggers and checks what
 * each one switches. It also checks a guard placed behind him that turns to watch him. The builder
 * wires animationsControl to the camera, the joystick objects, the warning objects and the real
 * and fake enemies. It places trigger boxes for the alarm at x 10 and Wall1 at x 20, and a
 * non-trigger floor-tagged ground box at x 40. Static flags such as enemyDetector.canPunch2 and
 * animationsControl.alarmOn carry state between the scripts and the checks.
 */
using UnityEngine;
using Xunit;

/// <summary>The melee hero's triggers (animationsControl) and a guard that arrests him (arrestPlayer).</summary>
public class HeroTriggerTests
{


	[Fact]
	public void AlarmWakesTheEnemiesAndAFallFromTheRoofFailsTheLevel ()
	{
		// Declared outside the builder so the lambda can assign them when Play.Fresh loads the
		// level.
		GameObject camera = null, hero = null, guard = null, failed = null, alarm = null, wall = null, floor = null;
		animationsControl control = null;
		Play.Fresh (n => {
			camera = SmallScene.Make ("Main Camera", new Vector3 (0, 100, 0));
			camera.tag = "MainCamera";
			camera.AddComponent<LevelStart> ();
			camera.AddComponent<JoystickEvent> ();
			GameDialogs dialogs = camera.AddComponent<GameDialogs> ();
			dialogs.Cam = camera.AddComponent<Camera> ();
			dialogs.failed = failed = SmallScene.Make ("Dia_Failed", Vector3.zero, null, false);
			dialogs.allBG = SmallScene.Make ("allBG", Vector3.zero, null, false);
			dialogs.sniper = SmallScene.Make ("sniper", Vector3.zero);
			GameObject radar = SmallScene.Make ("radar", Vector3.zero);
			radar.transform.parent = dialogs.sniper.transform;
			radar.AddComponent<RadarSystem> ();

			hero = SmallScene.Make ("hero", Vector3.zero);
			hero.tag = "Player";
			hero.AddComponent<CharacterController> ();
			hero.AddComponent<Animation> ();
			hero.AddComponent<AudioSource> ();
			dialogs.Player = hero;
			control = hero.AddComponent<animationsControl> ();
			control.MainCamera = camera;
			control.buttons = SmallScene.Make ("buttons", Vector3.zero);
			control.joystickorg = SmallScene.Make ("joystick", Vector3.zero);
			control.joystickup = SmallScene.Make ("joystick up", Vector3.zero, null, false);
			control.joystickfake = SmallScene.Make ("joystick fake", Vector3.zero, null, false);
			control.warning = SmallScene.Make ("warning", Vector3.zero, null, false);
			control.warningsound = SmallScene.Make ("warning sound", Vector3.zero, null, false);
			control.Enemy2 = SmallScene.Make ("Enemy2", Vector3.zero, null, false);
			control.Enemy3 = SmallScene.Make ("Enemy3", Vector3.zero, null, false);
			control.Enemy4 = SmallScene.Make ("Enemy4", Vector3.zero, null, false);
			control.Enemy1fake = SmallScene.Make ("Enemy1fake", Vector3.zero);
			control.Enemy2fake = SmallScene.Make ("Enemy2fake", Vector3.zero);
			control.Enemy3fake = SmallScene.Make ("Enemy3fake", Vector3.zero);
			alarm = SmallScene.Box ("alarm", new Vector3 (10, 0, 0), "Untagged", true);
			wall = SmallScene.Box ("Wall1", new Vector3 (20, 0, 0), "Untagged", true);
			floor = SmallScene.Box ("ground", new Vector3 (40, 0, 0), "floor", false);

			// A guard behind the hero, facing him.
			guard = SmallScene.Make ("guard", new Vector3 (0, 0, -1.2f));
			guard.AddComponent<CharacterController> ();
			guard.AddComponent<Animation> ();
			LookAtTarget look = guard.AddComponent<LookAtTarget> ();
			look.target = hero.transform;
			look.enabled = false;
			guard.AddComponent<arrestPlayer> ();
		}, 4);
		// Cleared before the first step so the next assertion proves that this frame sets it.
		enemyDetector.canPunch2 = false;
		Engine.Step ();
		Assert.True (enemyDetector.canPunch2);
		Assert.False (guard.GetComponent<CharacterController> ().enabled);
		Assert.True (guard.GetComponent<LookAtTarget> ().enabled);
		Assert.Equal ("idle", guard.GetComponent<Animation> ().current);

		// Stepping onto the alarm hides it, sets alarmOn and swaps the fake enemies for the real
		// ones.
		hero.transform.position = alarm.transform.position;
		Engine.Step ();
		Assert.True (animationsControl.alarmOn);
		Assert.False (alarm.activeSelf);
		Assert.True (control.Enemy2.activeSelf && control.Enemy3.activeSelf && control.Enemy4.activeSelf);
		Assert.False (control.Enemy1fake.activeSelf || control.Enemy2fake.activeSelf || control.Enemy3fake.activeSelf);
		Assert.True (control.warningsound.activeSelf);
		Assert.True (control.warning.activeSelf);
		// The warning is brief and is gone within 0.3 s.
		Play.Seconds (0.3f);
		Assert.False (control.warning.activeSelf);

		// The floor is safe until the climb over Wall1 arms the roof.
		hero.transform.position = floor.transform.position;
		Play.Seconds (1);
		Assert.True (control.buttons.activeSelf);
		Assert.False (failed.activeSelf);
		// Entering Wall1 hides it and lifts the hero to y 1.5; this climb is what makes the floor
		// deadly.
		hero.transform.position = wall.transform.position;
		Engine.Step ();
		Assert.False (wall.activeSelf);
		Assert.Equal (1.5f, hero.transform.position.y, 3);
		Play.Seconds (0.6f);
		Assert.True (control.joystickorg.activeSelf);

		// Back on the floor after the climb, the hero plays dieforward at once and his controls go
		// off; the failed dialog follows within 300 frames.
		hero.transform.position = floor.transform.position;
		Engine.Step ();
		Assert.Equal ("dieforward", hero.GetComponent<Animation> ().current);
		Assert.False (control.buttons.activeSelf);
		Assert.False (control.joystickorg.activeSelf);
		Assert.False (camera.GetComponent<JoystickEvent> ().enabled);
		Assert.True (Engine.StepUntil (() => failed.activeSelf, 300));
		// Some messages sent in this scene have no receiver, and passing true lets those errors
		// through.
		SmallScene.NoErrors (true);
	}
}
