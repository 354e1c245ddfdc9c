/*
 * Tests the melee level by building a level-3 scene through Play.Fresh: a hero with heroattack, a
 * camera carrying GameDialogs, herohealth and a switched-off TimeController, and sixteen enemy
 * slots whose chase scripts are found by name through reflection. Each test calls Build with the
 * slots it wants live, then runs frames with Engine.Step or StepUntil, presses buttons through
 * Punch, and checks animations, kill and life counts, dialogs and Time.timeScale. The fields hold
 * the objects of the latest Build, so Build must run before Punch or TapPlay, and heroWaitsForPlay
 * must be set before Build to take effect.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The melee level (heroattack, attacking..attacking16, herohealth).</summary>
public class MeleeTests
{
	/// <summary>
	/// Set inside the builder lambda, so they point at the new scene only once Engine.Load has run
	/// the builder.
	/// </summary>
	GameObject camera, hero, success, failed, punchBtn;
	/// <summary>
	/// Indexed by slot number 1..16; element 0 stays null.
	/// </summary>
	readonly GameObject[] enemies = new GameObject[17];
	/// <summary>
	/// life1..life7 in order, so lives[0] is the first to turn grey.
	/// </summary>
	readonly GameObject[] lives = new GameObject[7];
	/// <summary>
	/// A single instance, so Assert.Same proves the game assigned exactly this material rather than
	/// some other one.
	/// </summary>
	readonly Material grey = new Material ();
	/// <summary>The hero waits switched off until the Play tap, as GameDialogs' Player does.</summary>
	bool heroWaitsForPlay;

	/// <summary>Level 3: the hero, the camera with the dialogs and herohealth, and Enemy1..Enemy16 with
	/// their attackingN; only the slots given are in the scene (at the given spots), the rest wait switched off.</summary>
	void Build (params (int slot, Vector3 at)[] live)
	{
		Play.Fresh (n => {
			camera = SmallScene.Make ("Main Camera", new Vector3 (0, 100, 0));
			camera.tag = "MainCamera";
			camera.AddComponent<LevelStart> ();
			GameDialogs dialogs = camera.AddComponent<GameDialogs> ();
			dialogs.Cam = camera.AddComponent<Camera> ();
			// The dialogs start switched off, so tests can wait for their activeSelf to turn true.
			dialogs.success = success = SmallScene.Make ("Dia_Success", Vector3.zero, null, false);
			dialogs.failed = failed = SmallScene.Make ("Dia_Failed", Vector3.zero, null, false);
			dialogs.allBG = SmallScene.Make ("allBG", Vector3.zero, null, false);
			dialogs.sniper = SmallScene.Make ("sniper", Vector3.zero);
			SmallScene.Make ("radar", Vector3.zero, dialogs.sniper.transform).AddComponent<RadarSystem> ();

			hero = SmallScene.Make ("hero", Vector3.zero);
			hero.AddComponent<Animation> ();
			hero.AddComponent<AudioSource> ();
			hero.AddComponent<RadarSystem> ();
			dialogs.Player = hero;
			heroattack attack = hero.AddComponent<heroattack> ();
			attack.MainCamera = camera;
			attack.raycube = SmallScene.Make ("raycube", Vector3.zero, hero.transform);
			attack.cam4 = SmallScene.Make ("cam4", Vector3.zero, null, false);
			attack.joystick2 = SmallScene.Make ("joystick", Vector3.zero);
			attack.punchBtn = punchBtn = SmallScene.Make ("punch", Vector3.zero);
			attack.kickbtn = SmallScene.Make ("kick", Vector3.zero);
			attack.target = SmallScene.Make ("kills", Vector3.zero).AddComponent<TextMesh> ();
			attack.theNewMaterial = grey;

			herohealth health = camera.AddComponent<herohealth> ();
			for (int i = 0; i < 7; i++) {
				lives [i] = SmallScene.Make ("life" + (i + 1), Vector3.zero);
				lives [i].AddComponent<MeshRenderer> ();
				// herohealth's life1..life7 fields are filled by name, e.g. i = 0 sets "life1" to
				// lives[0].
				typeof (herohealth).GetField ("life" + (i + 1)).SetValue (health, lives [i]);
			}
			health.theNewMaterial = grey;
			health.superman = hero;
			health.buttons = SmallScene.Make ("buttons", Vector3.zero);
			health.joystick = attack.joystick2;
			health.MainCamera = camera;

			// A box collider in front of the camera at y = 100, so the Play tap has a collider to
			// hit.
			camera.GetComponent<LevelStart> ().playButton = SmallScene.Box ("Button_play", new Vector3 (0, 100, 5));
			dialogs.MD = SmallScene.Make ("MD");
			dialogs.health = SmallScene.Make ("health");
			dialogs.pause = SmallScene.Make ("controllers");
			TimeController clock = camera.AddComponent<TimeController> ();
			clock.enabled = false;
			clock.cam = dialogs.Cam;
			// One TextMesh serves as both the time text and the enemy counter.
			clock.timeTM = clock.eneCounter = SmallScene.Make ("clock").AddComponent<TextMesh> ();

			for (int slot = 1; slot <= 16; slot++) {
				// Every enemy starts switched off at the origin; only slots listed in live are
				// moved and switched on below.
				GameObject enemy = enemies [slot] = SmallScene.Make ("Enemy " + slot, Vector3.zero, null, false);
				enemy.tag = "Enemy";
				// If a slot is listed twice, the last position wins.
				foreach (var l in live.Where (l => l.slot == slot))
					enemy.transform.position = l.at;
				enemy.AddComponent<BoxCollider> ();
				enemy.AddComponent<CharacterController> ();
				enemy.AddComponent<CharterScript> ().enabled = false;
				enemy.AddComponent<Animation> ();
				enemy.AddComponent<AudioSource> ();
				for (int i = 0; i < 3; i++)
					SmallScene.Make ("part", Vector3.zero, enemy.transform).AddComponent<MeshRenderer> ();
				// Slot 1 maps to "attacking", any other to "attacking" plus its number, e.g. slot
				// 7 gives "attacking7"; the type is looked up in the assembly that holds
				// heroattack.
				System.Type type = typeof (heroattack).Assembly.GetType (slot == 1 ? "attacking" : "attacking" + slot);
				// AddComponent<T> needs a compile-time type, so it is called through reflection
				// with the runtime type.
				object chase = typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (enemy, null);
				type.GetField ("hero").SetValue (chase, hero);
				type.GetField ("mainCamera").SetValue (chase, camera);
				// The enemy's eye at head height: it sees over the other enemies around the hero.
				type.GetField ("raycube").SetValue (chase, SmallScene.Make ("raycube", enemy.transform.position + Vector3.up, enemy.transform));
				// Wires heroattack's Enemy1..Enemy16 fields by name to the matching slot.
				typeof (heroattack).GetField ("Enemy" + slot).SetValue (attack, enemy);
				// Switched on only after its fields are set, so its scripts already see the hero
				// and camera when they wake.
				enemy.SetActive (live.Any (l => l.slot == slot));
			}
			hero.SetActive (!heroWaitsForPlay);
		}, 3);
		// One frame so the scene's first callbacks run before the test acts.
		Engine.Step ();
	}


	/// <summary>A tap on Play: GameDialogs switches the hero on.</summary>
	void TapPlay ()
	{
		Engine.Tap (Vector3.zero);
		// Allows up to three frames for GameDialogs to switch the hero on.
		Assert.True (Engine.StepUntil (() => hero.activeSelf, 3));
	}

	/// <summary>A press of the punch button, then the frames until the button is back.</summary>
	void Punch ()
	{
		// The press hides the punch button; waiting until it shows again keeps consecutive punches
		// from overlapping.
		hero.GetComponent<heroattack> ().punchButton ();
		Assert.False (punchBtn.activeSelf);
		Assert.True (Engine.StepUntil (() => punchBtn.activeSelf, 500));
	}


	[Fact]
	public void ThreeHitsKillAnEnemyAndThreeKillsCompleteTheLevel ()
	{
		// Enemy1 in front and Enemy10 on the right of the hero; Enemy3 comes up from behind.
		Build ((1, new Vector3 (0, 0, 0.7f)), (10, new Vector3 (0.7f, 0, 0)), (3, new Vector3 (0, 0, -8)));
		Punch ();
		// After one hit, Enemy1's first part already wears the grey material.
		Assert.Same (grey, enemies [1].transform.GetChild (0).GetComponent<Renderer> ().material);
		Punch ();
		Punch ();
		Engine.Step (2);
		// Three punches reached both Enemy1 and Enemy10, since both stand 0.7 from the hero.
		Assert.Equal (2, heroattack.EnemyCount);
		Assert.Equal ("death", enemies [10].GetComponent<Animation> ().current);
		Assert.False (enemies [10].GetComponent<attacking10> ().enabled);
		Assert.False (enemies [1].GetComponent<attacking> ().enabled);
		Assert.False (success.activeSelf);

		// Enemy3 must walk from 8 units behind to within punching reach before the last three
		// hits.
		Assert.True (Engine.StepUntil (() => Vector3.Distance (enemies [3].transform.position, hero.transform.position) < 0.8f, 1000));
		Punch ();
		Punch ();
		Punch ();
		Assert.True (Engine.StepUntil (() => success.activeSelf, 300));
		Assert.Equal ("3", hero.GetComponent<heroattack> ().target.text);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (100, PlayerPrefs.GetInt ("myCash"));
		// The hero took hits but fewer than the fifteen that fail the level.
		Assert.InRange (herohealth.lifecount, 1, 14);
		Assert.False (failed.activeSelf);
		SmallScene.NoErrors (true);
	}

	[Fact]
	public void FifteenStrikesFailTheLevel ()
	{
		Build ((1, new Vector3 (0, 0, 0.7f)));
		// After two strikes only life1 is grey; life2 still has no material.
		Assert.True (Engine.StepUntil (() => herohealth.lifecount == 2, 500));
		Engine.Step ();
		Assert.Same (grey, lives [0].GetComponent<Renderer> ().material);
		Assert.Null (lives [1].GetComponent<Renderer> ().material);

		Assert.True (Engine.StepUntil (() => failed.activeSelf, 2000));
		Assert.Equal (15, herohealth.lifecount);
		// Fifteen strikes grey all seven lives.
		Assert.All (lives, l => Assert.Same (grey, l.GetComponent<Renderer> ().material));
		Assert.Equal ("death", hero.GetComponent<Animation> ().current);
		Assert.Equal (0, Time.timeScale);
		SmallScene.NoErrors (true);
	}

	/// <summary>
	/// Feeds slots 1..16, one theory case each.
	/// </summary>
	public static System.Collections.Generic.IEnumerable<object[]> Slots => Enumerable.Range (1, 16).Select (s => new object[] { s });

	[Theory, MemberData (nameof (Slots))]
	public void ANearEnemyStrikesAtItsOwnPaceWhileAnotherOfItsKindChases (int slot)
	{
		Build ((slot, new Vector3 (0, 0, 0.3f)));
		// A copy of the live enemy 8 units behind the hero chases while the original strikes.
		Object.Instantiate (enemies [slot], new Vector3 (0, 0, -8), Quaternion.identity);
		// Runs ceil(3 / FrameStep) + 1 frames of scaled time.
		Play.Seconds (3);
		// One strike each 0.8 to 1.5 s: at most three land in 3 s.
		Assert.InRange (herohealth.lifecount, 1, 3);
		SmallScene.NoErrors (true);
	}

	[Fact]
	public void Enemy5StopsWalkingWhenItDies ()
	{
		// Enemy5 guards its post in front of the hero; the taller Enemy6 behind the hero fills its
		// sight, so Enemy5 hands over to its walker.
		Build ((5, new Vector3 (0, 0, 0.7f)), (6, new Vector3 (0, 0, -0.7f)));
		// A 3-unit-tall box for Enemy6 blocks Enemy5's view across the hero.
		enemies [6].GetComponent<BoxCollider> ().size = new Vector3 (1, 3, 1);
		// A zero-length path at Enemy5's own spot, so its walker stays in place.
		enemies [5].GetComponent<CharterScript> ().pathsGiven = SmallScene.Path (enemies [5].transform.position, 0);
		Engine.Step (2);
		Assert.True (enemies [5].GetComponent<CharterScript> ().enabled);
		Punch ();
		Punch ();
		Punch ();
		Engine.Step (2);
		Assert.Equal ("death", enemies [5].GetComponent<Animation> ().current);
		Assert.False (enemies [5].GetComponent<CharterScript> ().enabled);
		Assert.Equal (1, heroattack.EnemyCount);
		SmallScene.NoErrors (true);
	}

	[Fact]
	public void ThreeHitsKillEnemy16 ()
	{
		// Enemy16 strikes from under 0.4 units; its slim box stays in the hero's 0.5 reach there.
		Build ((16, new Vector3 (0, 0, 0.35f)));
		enemies [16].GetComponent<BoxCollider> ().size = new Vector3 (0.5f, 1, 0.5f);
		Punch ();
		// A kick between two punches still makes three hits in total.
		hero.GetComponent<heroattack> ().kickButton ();
		Assert.True (Engine.StepUntil (() => punchBtn.activeSelf, 500));
		Punch ();
		Engine.Step (2);
		Assert.Equal (1, heroattack.EnemyCount);
		Assert.Equal ("death", enemies [16].GetComponent<Animation> ().current);
		Assert.False (enemies [16].GetComponent<attacking16> ().enabled);
		// The dead enemy's collider is switched off, so later punches no longer reach it.
		Assert.False (enemies [16].GetComponent<BoxCollider> ().enabled);
		SmallScene.NoErrors (true);
	}

	[Fact]
	public void TheDeadHeroStaysDownWhenEnemy11StruckHim ()
	{
		// attacking11..16 strike from under 0.4 units.
		Build ((11, new Vector3 (0, 0, 0.3f)));
		Assert.True (Engine.StepUntil (() => failed.activeSelf, 2000));
		Assert.Equal (15, herohealth.lifecount);
		Assert.Equal ("death", hero.GetComponent<Animation> ().current);
		SmallScene.NoErrors (true);
	}

	[Fact]
	public void EnemiesChaseAgainInALevelPlayedAfterTheHeroDied ()
	{
		// Must be set before Build, which reads it when switching the hero on.
		heroWaitsForPlay = true;
		Build ((1, new Vector3 (0, 0, 0.7f)));
		TapPlay ();
		Assert.True (Engine.StepUntil (() => failed.activeSelf, 2000));

		// Loaded again: Enemy15 sees the last run's kill flag before Play and switches itself off.
		Build ((15, new Vector3 (0, 0, 2)));
		TapPlay ();
		// A life lost after Play shows Enemy15 chased and struck again.
		Assert.True (Engine.StepUntil (() => herohealth.lifecount > 0, 1000));
		// It ended within its 0.4-unit striking range of the hero.
		Assert.InRange (Vector3.Distance (enemies [15].transform.position, hero.transform.position), 0, 0.4f);
		SmallScene.NoErrors (true);
	}
}
