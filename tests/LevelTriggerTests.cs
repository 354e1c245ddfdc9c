/*
 * Checks two level-3 triggers. The player entering the bcase-tagged briefcase shows success one
 * second later. Of two charterscript2 walkers, one reaching boxend is hidden and one reaching Run
 * Away fails the level. Walker starts a walker at speed 5 on a 30-long +z path from its start
 * point.
 */
using UnityEngine;
using Xunit;

public class LevelTriggerTests
{
	static charterscript2 Walker (string name, Vector3 from)
	{
		charterscript2 walk = SmallScene.Make (name, from).AddComponent<charterscript2> ();
		walk.speed = 5;
		walk.pathsGiven = SmallScene.Path (from, 30);
		return walk;
	}

	[Fact]
	public void PlayerReachingTheCaseShowsSuccessAfterASecond ()
	{
		Play.Fresh (n => { }, 3);
		GameDialogs dialogs = SmallScene.Dialogs ();
		GameObject player = SmallScene.Make ("hero", new Vector3 (0, 0, -10));
		player.AddComponent<CharacterController> ();
		player.AddComponent<playerControll> ();
		// A trigger box tagged bcase at the origin; the player starts 10 behind it and is then
		// moved onto it.
		GameObject bcase = SmallScene.Box ("briefcase", Vector3.zero, "bcase", true);
		Engine.Step ();

		player.transform.position = Vector3.zero;
		Engine.Step ();
		Assert.False (bcase.activeSelf);
		Play.Seconds (0.9f);
		Assert.False (dialogs.success.activeSelf);
		Play.Seconds (0.1f);
		Assert.True (dialogs.success.activeSelf);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void WalkerAtBoxEndHidesAndOneRunningAwayFailsTheLevel ()
	{
		Play.Fresh (n => { }, 3);
		GameDialogs dialogs = SmallScene.Dialogs ();
		SmallScene.Box ("boxend", new Vector3 (10, 0, 20));
		charterscript2 ender = Walker ("ender", new Vector3 (10, 0, 0));
		SmallScene.Box ("Run Away", new Vector3 (0, 0, 20));
		charterscript2 runner = Walker ("runner", Vector3.zero);
		runner.sniper = dialogs.sniper;
		runner.bullet = SmallScene.Make ("bullets");
		runner.bloodscreen = SmallScene.Make ("bloodscreen");
		runner.maincamera = dialogs.gameObject;
		runner.escaped = SmallScene.Make ("escaped");
		runner.escaped.SetActive (false);

		// Both walkers start at z 0 and their boxes sit at z 20, so they arrive together.
		Assert.True (Engine.StepUntil (() => !ender.gameObject.activeSelf, 500));
		Assert.True (runner.sniper.activeSelf);
		// A second after the arrival, the runner's escape has hidden the sniper; the failed dialog
		// then shows escaped and hides the blood screen.
		Play.Seconds (1);
		Assert.False (runner.sniper.activeSelf);
		Assert.True (Engine.StepUntil (() => dialogs.failed.activeSelf, 100));
		Assert.True (runner.escaped.activeSelf);
		Assert.False (runner.bloodscreen.activeSelf);
		Assert.Equal (0, Time.timeScale);
		SmallScene.NoErrors ();
	}
}
