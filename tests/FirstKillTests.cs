/*
 * Checks what a kill or a missile does to enemies on levels 8 and 3: EnemyRunLevel8 and EnemiesRun
 * set walkers running, SequenceController fails the level for an out-of-order kill and passes it
 * for the right order, and a marker drops a target once its enemy is hit. The kill count is the
 * static playerhealth.Enemycounter, set directly or raised by missiles fired through
 * TimeController.btn_Fire.
 */
using UnityEngine;
using Xunit;

public class FirstKillTests
{
	/// <summary>An enemy patrolling its path, with its stop-and-fire walker switched off.</summary>
	static GameObject Enemy (string name, float x)
	{
		GameObject path = SmallScene.Path (new Vector3 (x, 0, 0), 30);
		GameObject enemy = SmallScene.Make (name, new Vector3 (x, 0, 0));
		// The walk animation is started by hand so the test can see it change to run.
		enemy.AddComponent<Animation> ().Play ("walk");
		charterscript2 walk = enemy.AddComponent<charterscript2> ();
		walk.speed = 1;
		walk.pathsGiven = path;
		charterstop stop = enemy.AddComponent<charterstop> ();
		stop.pathsGiven = path;
		stop.enabled = false;
		return enemy;
	}

	[Fact]
	public void OnTheFirstKillLevel8EnemiesStopAndRun ()
	{
		Play.Fresh (n => { }, 8);
		playerhealth.Enemycounter = 0;
		EnemyRunLevel8 run = SmallScene.Make ("enemies").AddComponent<EnemyRunLevel8> ();
		run.ene1 = Enemy ("ene1", 0);
		run.ene2 = Enemy ("ene2", 10);
		Engine.Step (5);
		Assert.Equal ("walk", run.ene1.GetComponent<Animation> ().current);

		// One kill recorded in the counter switches both enemies on the very next step.
		playerhealth.Enemycounter = 1;
		Engine.Step ();
		foreach (GameObject enemy in new[] { run.ene1, run.ene2 }) {
			Assert.False (enemy.GetComponent<charterscript2> ().enabled);
			Assert.True (enemy.GetComponent<charterstop> ().enabled);
			Assert.Equal ("run", enemy.GetComponent<Animation> ().current);
		}
		SmallScene.NoErrors ();
	}

	[Fact]
	public void AMissileInFlightSendsTheEnemiesRunning ()
	{
		Level3 level = null;
		Play.Fresh (n => {
			level = new Level3 ();
			EnemiesRun run = level.Camera.AddComponent<EnemiesRun> ();
			run.ene1 = level.Enemies [0];
			run.ene2 = level.Enemies [1];
		}, 3);
		Engine.Step ();
		level.Tap ("Button_play");
		Engine.Step ();
		Assert.NotEqual ("run", level.Enemies [0].GetComponent<Animation> ().current);
		// The missile is still flying after two steps, so the run comes from the launch, not from
		// a hit.
		level.Camera.GetComponent<TimeController> ().btn_Fire ();
		Engine.Step (2);
		Assert.Equal ("run", level.Enemies [0].GetComponent<Animation> ().current);
		Assert.Equal ("run", level.Enemies [1].GetComponent<Animation> ().current);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void AKillOutOfOrderFailsTheLevel ()
	{
		Play.Fresh (n => { }, 3);
		GameDialogs dialogs = SmallScene.Dialogs ();
		playerhealth.Enemycounter = 0;
		GameObject ui = SmallScene.Make ("ui");
		ui.tag = "ui";
		// 36 children under ui, so indices 6 and 35 exist; the hud under child 35 is expected
		// hidden on failure.
		for (int i = 0; i < 36; i++)
			SmallScene.Make ("ui " + i, Vector3.zero, ui.transform);
		SmallScene.Make ("hud", Vector3.zero, ui.transform.GetChild (35));
		SequenceController order = SmallScene.Make ("order").AddComponent<SequenceController> ();
		order.sniper = dialogs.sniper;
		Engine.Step ();

		// With newchk10 set, a count of 1 passes a 3.1 s check, while raising it to 2 brings the
		// fail dialog within the next 3.1 s.
		SequenceController.newchk10 = true;
		playerhealth.Enemycounter = 1;
		Play.Seconds (3.1f);
		Assert.False (dialogs.failed.activeSelf);

		playerhealth.Enemycounter = 2;
		Play.Seconds (3.1f);
		Assert.True (dialogs.failed.activeSelf);
		Assert.False (ui.transform.GetChild (6).gameObject.activeSelf);
		Assert.False (ui.transform.GetChild (35).GetChild (0).gameObject.activeSelf);
		Assert.False (dialogs.sniper.activeSelf);
		Assert.Equal (0, Time.timeScale);
		// The failure ran once: after the refill button time runs on.
		SmallScene.Box ("Button_refill", new Vector3 (0, 100, 5));
		// The tap at the origin is expected to reach the refill box; time back at 1 two steps
		// later shows the failure did not run again.
		Engine.Tap (Vector3.zero);
		Engine.Step (2);
		Assert.Equal (1, Time.timeScale);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void MissileKillsInTheOrder10_1_4WinTheKillOrderLevel ()
	{
		// Level 3 with the kill order, its middle enemy named Enemy 10 and its right one Enemy 4.
		Level3 level = null;
		Play.Fresh (n => {
			level = new Level3 ();
			for (int i = level.Ui.transform.childCount; i < 36; i++)
				SmallScene.Make ("panel " + i, Vector3.zero, level.Ui.transform);
			SmallScene.Make ("hud", Vector3.zero, level.Ui.transform.GetChild (35));
			SmallScene.Make ("order").AddComponent<SequenceController> ().sniper = level.Sniper;
			level.Enemies [1].name = "Enemy 10";
			level.Enemies [1].AddComponent<gunparticles9> ().enabled = false;
			level.Enemies [2].name = "Enemy 4";
			level.Enemies [2].AddComponent<gunparticles3> ().enabled = false;
		}, 3);
		Engine.Step ();
		level.Tap ("Button_play");
		// Kill order by index 1, 0, 2, with three aimed missiles per enemy and 15 steps after
		// each.
		foreach (GameObject enemy in new[] { level.Enemies [1], level.Enemies [0], level.Enemies [2] })
			for (int shot = 0; shot < 3; shot++) {
				level.Fighter.transform.LookAt (enemy.transform);
				level.Camera.GetComponent<TimeController> ().btn_Fire ();
				Engine.Step (15);
			}
		Assert.Equal (3, playerhealth.Enemycounter);
		Assert.True (Engine.StepUntil (() => level.Success.activeSelf, 300));
		Assert.False (level.Failed.activeSelf);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void MarkedTargetIsRemovedOnceItsEnemyIsHit ()
	{
		Play.Fresh (n => { }, 3);
		// Hit_Body's flags are static, so both are cleared before the marker reads them.
		Hit_Body.ene1 = Hit_Body.ene2 = false;
		GameObject player = SmallScene.Make ("Player", new Vector3 (0, 0, 10));
		player.tag = "Player";
		GameObject marker = SmallScene.Make ("marker");
		marker.AddComponent<s> ();
		GameObject t1 = SmallScene.Make ("t1 mark"), t2 = SmallScene.Make ("t2 mark");
		t1.tag = "t1";
		t2.tag = "t2";
		Engine.Step (2);
		// A UnityEngine.Object tests true until destroyed, so this checks that t1 still exists.
		Assert.True (t1);

		Hit_Body.ene1 = true;
		Engine.Step (2);
		// Two steps after ene1 is flagged, t1 is gone while t2 remains.
		Assert.False (t1);
		Assert.True (t2);
		// Ten times a unit forward giving (0, 0, 10) means the marker points straight along +z,
		// where the player stands.
		Assert.Equal (new Vector3 (0, 0, 10).ToString (), (marker.transform.forward * 10).ToString ());
		SmallScene.NoErrors ();
	}
}
