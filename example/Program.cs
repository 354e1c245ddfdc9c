/*
 * Runs level 3 headless through Engine: the SceneBuilder callback captures the built Level3,
 * frames are stepped by hand, and the fighter is turned and fired through TimeController. It then
 * prints the HUD texts, kill count, open dialogs, saved prefs and up to ten distinct errors, and
 * exits 1 unless the success dialog appeared.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: plays the host's part for level 3. It taps Play, aims the fighter at the nearest
/// enemy and fires until three are down, then runs the frames until the success dialog shows.
/// </summary>
public static class Program
{
	public static int Main ()
	{
		Level3 level = null;
		Engine.Reset ();
		Engine.EchoLog = false;
		// Load calls this builder before it returns, so level is set by the time Step runs.
		Engine.SceneBuilder = n => level = new Level3 ();
		Engine.Load (3);
		Engine.Step (10);
		level.Tap ("Button_play");
		Engine.Step (10);

		TimeController clock = level.Camera.GetComponent<TimeController> ();
		int shots = 0;
		// The 30-shot cap ends the loop even when missiles miss.
		while (playerhealth.Enemycounter < 3 && shots < 30) {
			// First throws once no enemy with an enabled collider is left.
			GameObject target = level.Enemies.Where (e => e && e.tag == "Enemy" && e.GetComponent<BoxCollider> ().enabled)
				.OrderBy (e => Vector3.Distance (e.transform.position, level.Fighter.transform.position)).First ();
			level.Fighter.transform.LookAt (target.transform);
			clock.btn_Fire ();
			shots++;
			Engine.Step (30);
		}
		// Up to 1000 frames of 0.02 s, about 20 s of game time at a time scale of 1.
		bool shown = Engine.StepUntil (() => level.Success.activeSelf, 1000);

		Console.WriteLine ("Level " + Application.loadedLevel + " after " + shots + " missiles:");
		Console.WriteLine ("  time HUD   : " + level.TimeText.text);
		Console.WriteLine ("  kills HUD  : " + level.KillsText.text);
		Console.WriteLine ("  bullets HUD: " + level.BulletsText.text);
		Console.WriteLine ("  kill count : " + playerhealth.Enemycounter);
		Console.WriteLine ("  dialog     : " + string.Join (", ", new[] { level.Success, level.Failed, level.TimesUp, level.Paused, level.GameOver }
			.Where (d => d.activeSelf).Select (d => d.name)));
		Console.WriteLine ("  myCash     : " + PlayerPrefs.GetInt ("myCash"));
		Console.WriteLine ("  LevelOpen  : " + PlayerPrefs.GetInt ("LevelOpen"));
		foreach (string error in Engine.Log.Where (l => l.StartsWith ("Error: ")).Distinct ().Take (10))
			Console.WriteLine (error);
		return shown ? 0 : 1;
	}
}
