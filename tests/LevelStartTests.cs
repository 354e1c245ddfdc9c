/*
 * Checks that level 3 stays idle until Button_play is tapped. The tap sets
 * LevelStart.playbuttoncheck at once, and the next frame shows the player, health and controllers,
 * enables the clock and hides MD.
 */
using UnityEngine;
using Xunit;

public class LevelStartTests
{
	[Fact]
	public void PlayButtonStartsTheLevel ()
	{
		Level3 level = Play.Level3 (started: false);
		Assert.False (level.Player.activeSelf);
		Assert.False (level.Camera.GetComponent<TimeController> ().enabled);

		level.Tap ("Button_play");
		Assert.True (LevelStart.playbuttoncheck);
		Engine.Step ();

		Assert.True (level.Player.activeSelf);
		Assert.True (level.Health.activeSelf);
		Assert.True (level.Controllers.activeSelf);
		Assert.True (level.Camera.GetComponent<TimeController> ().enabled);
		Assert.False (level.MD.activeSelf);
	}
}
