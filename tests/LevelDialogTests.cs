/*
 * Drives GameDialogs, TimeController and playerhealth on the level 3 scene that Play.Level3
 * builds, mostly after the Play button has been tapped. Dialogs are opened by calling their
 * methods and closed by tapping named buttons. Each check then reads dialog visibility, time
 * scale, volume and the saved cash and level values. Loads runs one dialog action on a fresh level
 * and reports which level was loaded afterwards. The ad counters are read before an action and
 * compared after it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level dialogs and their buttons, the level clock, the kill goal, ammo and player death, and the ads, on the started level 3 of the example.</summary>
public class LevelDialogTests
{

	/// <summary>Runs act on a started level 3, then taps the button of the dialog (or steps a frame);
	/// the level loaded then, or -1 when none was.</summary>
	static int Loads (Action<GameDialogs> act, string button = null, Func<Level3, GameObject> dialog = null)
	{
		Level3 level = Play.Level3 ();
		act (level.Camera.GetComponent<GameDialogs> ());
		if (button != null)
			level.Tap (button, dialog (level));
		else
			Engine.Step ();
		SmallScene.NoErrors ();
		// A level load destroys the old camera, and Unity's bool check is false for destroyed
		// objects. So a living camera means nothing loaded and -1 is returned; otherwise
		// loadedLevel names the level that was loaded.
		return level.Camera ? -1 : Application.loadedLevel;
	}

	[Fact]
	public void DialogsAndTheirButtons ()
	{
		Level3 level = Play.Level3 ();
		GameDialogs dialogs = level.Camera.GetComponent<GameDialogs> ();
		// Cash starts at 50 so the success payout of 100 shows as 150.
		PlayerPrefs.SetInt ("myCash", 50);
		dialogs.Dia_Success ();
		Assert.True (level.Success.activeSelf && level.AllBG.activeSelf);
		Assert.False (level.Player.activeSelf);
		Assert.Equal (150, PlayerPrefs.GetInt ("myCash"));
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelOpen"));

		dialogs.Dia_Paused (true);
		Assert.True (level.Paused.activeSelf);
		Assert.Equal (0, Time.timeScale);
		level.Tap ("Button_resume", level.Paused);
		Assert.False (level.Paused.activeSelf);
		Assert.True (level.Player.activeSelf && LevelStart.playbuttoncheck);
		Assert.True (level.Sniper.GetComponentInChildren<RadarSystem> ().enabled);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);

		dialogs.Dia_Paused (true);
		dialogs.Btn_Resume ();
		Assert.False (level.Paused.activeSelf);
		Assert.Equal (1, Time.timeScale);

		dialogs.Dia_Failed ();
		Assert.True (level.Failed.activeSelf);
		// With an empty bar and stopped time, the refill button can be seen restoring both.
		bar.lifeScale = Vector3.zero;
		Time.timeScale = 0;
		level.Tap ("Button_refill", level.Failed);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, bar.lifeScale.x);
		Assert.False (bar.barstop);

		level.DiaExit.SetActive (true);
		level.Tap ("Button_Exit", level.DiaExit);
		Assert.False (level.DiaExit.activeSelf);
		// Exit quits after a delay: not at once, but within a second.
		Assert.False (Engine.HasQuit);
		Play.Seconds (1);
		Assert.True (Engine.HasQuit);
		SmallScene.NoErrors ();

		level = Play.Level3 ();
		level.Camera.GetComponent<GameDialogs> ().Dia_GameOver ();
		Engine.Step ();
		Assert.False (level.Player.activeSelf || LevelStart.playbuttoncheck);
		Assert.Equal (0, AudioListener.volume);

		// From level 3, Button_next loads 4, restart reloads 3, and main and home load 0. Called
		// directly without a dialog, Btn_Next loads 2.
		Assert.Equal (4, Loads (d => d.Dia_Success (), "Button_next", l => l.Success));
		Assert.Equal (3, Loads (d => d.Dia_Failed (), "Button_restart", l => l.Failed));
		Assert.Equal (0, Loads (d => d.Dia_Paused (true), "Button_main", l => l.Paused));
		Assert.Equal (0, Loads (d => d.Dia_GameOver (), "home", l => l.GameOver));
		Assert.Equal (2, Loads (d => d.Btn_Next ()));
		Assert.Equal (0, Loads (d => d.Btn_Main ()));
		Assert.Equal (3, Loads (d => d.Btn_Restart ()));
	}

	[Fact]
	public void GroupBDialogsToggleUiChildren40And41 ()
	{
		Level3 level = null;
		Play.Fresh (n => {
			level = new Level3 ();
			level.Sniper.AddComponent<RadarSystem> ();
			// Hidden panels pad the UI to 42 children so that indices 40 and 41 exist for level 6.
			while (level.Ui.transform.childCount < 42) {
				GameObject panel = new GameObject ("panel");
				panel.transform.parent = level.Ui.transform;
				panel.SetActive (false);
			}
		}, 6);
		Engine.Step ();
		level.Tap ("Button_play");
		Engine.Step ();
		// After Play on level 6, children 40 and 41 are on; pausing hides them and the radar, and
		// resuming brings all of them back.
		GameObject child40 = level.Ui.transform.GetChild (40).gameObject, child41 = level.Ui.transform.GetChild (41).gameObject;
		Assert.True (child40.activeSelf && child41.activeSelf);
		level.Camera.GetComponent<GameDialogs> ().Dia_Paused (true);
		Assert.False (child40.activeSelf || child41.activeSelf || level.Sniper.GetComponent<RadarSystem> ().enabled);
		level.Tap ("Button_resume", level.Paused);
		Assert.True (child40.activeSelf && child41.activeSelf && level.Sniper.GetComponent<RadarSystem> ().enabled);
		Assert.True (level.Player.activeSelf);
		Assert.Equal (1, Time.timeScale);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void ClockCountsDownToTimesUpAndPauses ()
	{
		Level3 level = Play.Level3 ();
		TimeController clock = level.Camera.GetComponent<TimeController> ();
		Engine.Step ();
		// One frame in, the clock reads 249 of 250; two more seconds take it to 247.
		Assert.Equal ("249/250", level.TimeText.text);
		Play.Seconds (2);
		Assert.Equal ("247/250", level.TimeText.text);

		// With only 1 s left, the times-up dialog appears and time stops.
		clock.timeToCompleteLevel = 1;
		Assert.True (Engine.StepUntil (() => level.TimesUp.activeSelf, 100));
		Assert.Equal (0, Time.timeScale);
		Assert.True (TimeController.isTimeOver);
		SmallScene.NoErrors ();

		// Read before the new level so the pause tap can be seen to show exactly one more ad.
		int shown = ChartboostSDK.Chartboost.shown.Count;
		level = Play.Level3 ();
		level.Tap ("pause");
		Assert.True (level.Paused.activeSelf && TimeController.isGamePaused);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (shown + 1, ChartboostSDK.Chartboost.shown.Count);

		// The kill target pays success once and stops the clock.
		level = Play.Level3 ();
		Engine.Step ();
		// One kill meets the goal; success is still hidden at 1.9 s and shown by 2.1 s.
		TimeController.enemyCounter = 1;
		Play.Seconds (1.9f);
		Assert.False (level.Success.activeSelf);
		Play.Seconds (0.2f);
		Assert.True (level.Success.activeSelf);
		// Success has stopped time, so a clock cut to 0.5 s never reaches times-up, and cash stays
		// at the single payout of 100.
		level.Camera.GetComponent<TimeController> ().timeToCompleteLevel = 0.5f;
		Play.Seconds (1);
		Assert.Equal (100, PlayerPrefs.GetInt ("myCash"));
		Assert.False (level.TimesUp.activeSelf);
		// Time going on again finds no second success waiting.
		Time.timeScale = 1;
		Engine.Step ();
		Assert.Equal (100, PlayerPrefs.GetInt ("myCash"));
		SmallScene.NoErrors ();
	}

	[Fact]
	public void EmptyMagazineReloadsAndAnEmptyBarFailsTheLevel ()
	{
		Level3 level = Play.Level3 ();
		Animation bolt = level.Player.transform.GetChild (0).GetChild (3).GetComponent<Animation> ();
		Engine.Step ();
		// An empty magazine plays Bolt and shows 0, then refills to 10 within the next second.
		playerhealth.Magzine = 0;
		Play.Seconds (0.5f);
		Assert.Equal ("Bolt", bolt.current);
		Assert.Equal ("0", level.BulletsText.text);
		Play.Seconds (1);
		Assert.Equal ("10", level.BulletsText.text);
		// One reload ran: no later one refills the shots fired since.
		playerhealth.Magzine = 5;
		Play.Seconds (1);
		Assert.Equal (5, playerhealth.Magzine);
		// A second empty magazine while zoomed still refills to 10 and leaves Zooming set.
		Gun.Zooming = true;
		playerhealth.Magzine = 0;
		Play.Seconds (2.5f);
		Assert.Equal (10, playerhealth.Magzine);
		Assert.True (Gun.Zooming);
		Gun.Zooming = false;

		// With barstop set, the level fails: the death sound plays once, the ammo text and sniper
		// are hidden and time stops.
		bar.barstop = true;
		Assert.True (Engine.StepUntil (() => level.Failed.activeSelf, 200));
		Assert.Single (level.Player.GetComponent<AudioSource> ().oneShots, level.Player.GetComponent<playerhealth> ().deathsound);
		Assert.False (level.BulletsText.gameObject.activeSelf || level.Sniper.activeSelf);
		Assert.Equal (0, Time.timeScale);
		// The camera's follow script, which takes SetTar2, is not among the game's scripts here.
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: ") && !l.Contains ("SetTar2"));
	}

	[Fact]
	public void KillGoalPinsTheHud ()
	{
		Level3 level = null;
		Play.Fresh (n => level = new Level3 (), 13);
		Engine.Step ();
		level.Tap ("Button_play");
		Engine.Step (2);
		// On level 13 the kills text shows 30 even with 31 kills.
		playerhealth.Enemycounter = 31;
		Engine.Step ();
		Assert.Equal ("30", level.KillsText.text);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void AdsAreRequestedAndShown ()
	{
		// Read before the level starts so each check compares against the earlier count.
		int requests = GoogleMobileAdsDemoScript.requests, cached = ChartboostSDK.Chartboost.cached.Count;
		Level3 level = Play.Level3 ();
		Engine.Step ();
		Assert.Equal (requests + 1, GoogleMobileAdsDemoScript.requests);
		Assert.Equal (cached + 1, ChartboostSDK.Chartboost.cached.Count);

		GameDialogs dialogs = level.Camera.GetComponent<GameDialogs> ();
		// Each of the four end dialogs shows one ad, and afterwards the pause button is hidden.
		foreach (Action show in new Action[] { dialogs.Dia_Success, dialogs.Dia_Failed, dialogs.Dia_TimesUp, dialogs.Dia_GameOver }) {
			int shows = GoogleMobileAdsDemoScript.shows;
			show ();
			Assert.Equal (shows + 1, GoogleMobileAdsDemoScript.shows);
		}
		Assert.False (level.Buttons ["pause"].activeSelf);
		SmallScene.NoErrors ();
	}
}
