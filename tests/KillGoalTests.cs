/*
 * Fires three missiles at each of level 3's enemies. It then checks that the success dialog shows
 * only after more than 3.5 seconds, pays 100 cash and sets LevelOpen to 2.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level's kill goal ends it in the success dialog and saves cash and progress.</summary>
public class KillGoalTests
{
	[Fact]
	public void ThreeKillsOnLevelThreeShowSuccess ()
	{
		Level3 level = Play.Level3 ();
		TimeController clock = level.Camera.GetComponent<TimeController> ();
		foreach (GameObject enemy in level.Enemies)
			for (int shot = 0; shot < 3; shot++) {
				level.Fighter.transform.LookAt (enemy.transform);
				clock.btn_Fire ();
				// Fifteen frames per shot give each missile time to reach its enemy.
				Engine.Step (15);
			}
		Assert.Equal (3, playerhealth.Enemycounter);
		// Success is still hidden 3.5 s after the last kill; StepUntil then waits up to 100 more
		// frames for it.
		Play.Seconds (3.5f);
		Assert.False (level.Success.activeSelf);

		Assert.True (Engine.StepUntil (() => level.Success.activeSelf, 100));
		Engine.Step (10);
		Assert.Equal ("3", level.KillsText.text);
		Assert.True (level.AllBG.activeSelf);
		Assert.False (level.Player.activeSelf);
		Assert.False (level.Ui.transform.GetChild (6).gameObject.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (100, PlayerPrefs.GetInt ("myCash"));
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelOpen"));
	}
}
