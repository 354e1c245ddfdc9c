using UnityEngine;
using Xunit;

public class LevelTriggerTests
{
	static charterscript2 Walker (string name, Vector3 from, Vector3 to)
	{
		GameObject path = Scene6.Make (name + " path");
		Scene6.Make ("waypoint 1", from, path.transform);
		Scene6.Make ("waypoint 2", to, path.transform);
		charterscript2 walk = Scene6.Make (name, from).AddComponent<charterscript2> ();
		walk.speed = 5;
		walk.pathsGiven = path;
		return walk;
	}

	[Fact]
	public void PlayerReachingTheCaseShowsSuccessAfterASecond ()
	{
		Play.Fresh (n => { }, 3);
		GameDialogs dialogs = Scene6.Dialogs ();
		GameObject player = Scene6.Make ("hero", new Vector3 (0, 0, -10));
		player.AddComponent<CharacterController> ();
		player.AddComponent<playerControll> ();
		GameObject bcase = Scene6.Box ("briefcase", Vector3.zero, "bcase", true);
		Engine.Step ();

		player.transform.position = Vector3.zero;
		Engine.Step ();
		Assert.False (bcase.activeSelf);
		Play.Seconds (0.9f);
		Assert.False (dialogs.success.activeSelf);
		Play.Seconds (0.1f);
		Assert.True (dialogs.success.activeSelf);
		Scene6.NoErrors ();
	}

	[Fact]
	public void WalkerAtBoxEndHidesAndOneRunningAwayFailsTheLevel ()
	{
		Play.Fresh (n => { }, 3);
		GameDialogs dialogs = Scene6.Dialogs ();
		Scene6.Box ("boxend", new Vector3 (10, 0, 20));
		charterscript2 ender = Walker ("ender", new Vector3 (10, 0, 0), new Vector3 (10, 0, 30));
		Scene6.Box ("Run Away", new Vector3 (0, 0, 20));
		charterscript2 runner = Walker ("runner", Vector3.zero, new Vector3 (0, 0, 30));
		runner.sniper = dialogs.sniper;
		runner.bullet = Scene6.Make ("bullets");
		runner.bloodscreen = Scene6.Make ("bloodscreen");
		runner.maincamera = dialogs.gameObject;
		runner.escaped = Scene6.Make ("escaped");
		runner.escaped.SetActive (false);

		Assert.True (Engine.StepUntil (() => !ender.gameObject.activeSelf, 500));
		Assert.True (runner.sniper.activeSelf);
		Play.Seconds (1);
		Assert.False (runner.sniper.activeSelf);
		Assert.True (Engine.StepUntil (() => dialogs.failed.activeSelf, 100));
		Assert.True (runner.escaped.activeSelf);
		Assert.False (runner.bloodscreen.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Scene6.NoErrors ();
	}
}
