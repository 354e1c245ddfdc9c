/*
 * Checks three HUD scripts. EnemiesOn turns on its e1 to e11 enemy groups as
 * playerhealth.Enemycounter rises on level 9. GamePlayScript writes the seconds played to
 * TimerDisplay, and bloodScreen shows its overlay while a chunks-tagged object exists.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Enemy waves, the timer display and the blood screen.</summary>
public class HudTests
{
	[Fact]
	public void WavesSwitchOnAtTheLevelsKillCounts ()
	{
		GameObject[] waves = new GameObject[11];
		GameDialogs dialogs = null;
		Play.Fresh (n => {
			dialogs = SmallScene.Dialogs ();
			dialogs.loading = SmallScene.Make ("loading");
			EnemiesOn on = new GameObject ("waves").AddComponent<EnemiesOn> ();
			for (int i = 0; i < waves.Length; i++) {
				waves [i] = new GameObject ("enemy " + i);
				waves [i].SetActive (false);
				// The fields e1 to e11 are set by reflection, so waves[i] is field e(i+1).
				typeof (EnemiesOn).GetField ("e" + (i + 1)).SetValue (on, waves [i]);
			}
		}, 9);
		// On level 9, 3 kills show no group, 4 show the first six and 10 show all eleven.
		playerhealth.Enemycounter = 3;
		Engine.Step ();
		Assert.DoesNotContain (waves, e => e.activeSelf);
		playerhealth.Enemycounter = 4;
		Engine.Step ();
		Assert.Equal (6, waves.TakeWhile (e => e.activeSelf).Count ());
		Assert.DoesNotContain (waves.Skip (6), e => e.activeSelf);
		playerhealth.Enemycounter = 10;
		Engine.Step ();
		Assert.All (waves, e => Assert.True (e.activeSelf));

		// Restarted from the dialog, the level's waves wait for its own kills.
		dialogs.Btn_Restart ();
		// Two frames let the reload finish before the groups are checked, even though Enemycounter
		// was left at 10.
		Engine.Step (2);
		Assert.DoesNotContain (waves, e => e.activeSelf);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}

	[Fact]
	public void TimerShowsTheSecondsPlayed ()
	{
		TextMesh display = null;
		Play.Fresh (n => {
			display = new GameObject ("TimerDisplay").AddComponent<TextMesh> ();
			new GameObject ("game").AddComponent<GamePlayScript> ();
		}, 3);
		Play.Seconds (3.5f);
		// After 3.5 s the display shows whole seconds only: 3.
		Assert.Equal ("3Seconds", display.text);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}

	[Fact]
	public void BloodScreenShowsWhileChunksExist ()
	{
		GameObject overlay = null, chunk = null;
		Play.Fresh (n => {
			overlay = new GameObject ("blood overlay");
			overlay.SetActive (false);
			new GameObject ("blood screen").AddComponent<bloodScreen> ().blodScreen = overlay;
			chunk = new GameObject ("chunk");
			chunk.tag = "chunks";
		}, 3);
		Engine.Step ();
		Assert.True (overlay.activeSelf);
		Object.Destroy (chunk);
		// Destroy takes effect at the end of the frame, so a second step gives bloodScreen a frame
		// in which the chunk is gone.
		Engine.Step (2);
		Assert.False (overlay.activeSelf);
	}
}
