/*
 * Builds the whole level scene in its constructor, step by step, and then lets a caller press its
 * 3D buttons by name. Dialog and Button record every button in Buttons and give each one its own
 * spot, so the order of construction decides where each button sits. Tap looks a button up, turns
 * its place into a screen point with ScreenPoint, hands that point to Engine.Tap and then steps
 * once. Ui must exist before the first Dialog call, and the play button must exist before
 * LevelStart is wired.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Level 3 (a missile level of group A) built in code from the game's classes, wired as the
/// Inspector would: the camera with the dialogs and the clock, the "ui" object, the player, the
/// fighter with its missile, and three enemies walking their paths. The camera and its 3D buttons
/// sit above the field at y = 100, looking along +z.
/// </summary>
public class Level3
{
	public GameObject Camera, Ui, Player, Health, Sniper, Fighter, Missile, Controllers;
	public GameObject MD, Success, Failed, TimesUp, Paused, GameOver, AllBG, DiaExit, Loading;
	/// <summary>
	/// Filled by the enemy loop, with enemy n at index n - 1, and then handed to playerControll.
	/// </summary>
	public GameObject[] Enemies = new GameObject[3];
	public TextMesh TimeText, CounterText, KillsText, BulletsText;
	/// <summary>
	/// Maps a name to the first button made with it. Later buttons of the same name, such as
	/// Button_restart in Failed, TimesUp and Paused, can be reached through Tap with their dialog.
	/// </summary>
	public readonly Dictionary<string, GameObject> Buttons = new Dictionary<string, GameObject> ();
	/// <summary>
	/// Counts the buttons made so far, and the k-th button sits at x = 2k, so order matters:
	/// Button_play is the tenth (x = 20) and pause the twelfth (x = 24).
	/// </summary>
	int buttonCount;

	public Level3 ()
	{
		Camera = Make ("Main Camera", null, new Vector3 (0, 100, 0));
		Camera.tag = "MainCamera";
		Camera cam = Camera.AddComponent<Camera> ();
		Camera.AddComponent<AudioSource> ();

		// Made before any dialog, since Dialog parents each dialog under Ui and places it at Ui's
		// position.
		Ui = Make ("ui", null, new Vector3 (0, 100, 5));
		Ui.tag = "ui";
		Success = Dialog ("Dia_Success", "Button_next", "Button_main");
		Failed = Dialog ("Dia_Failed", "Button_refill", "Button_restart");
		TimesUp = Dialog ("Dia_TimesUp", "Button_restart");
		Paused = Dialog ("Dia_Paused", "Button_resume", "Button_main", "Button_restart");
		GameOver = Dialog ("Dia_GameOver", "home");
		AllBG = Dialog ("allBG");
		GameObject hud = Make ("hud", Ui.transform, Vector3.zero);
		TimeText = Make ("time", hud.transform, Vector3.zero).AddComponent<TextMesh> ();
		CounterText = Make ("counter", hud.transform, Vector3.zero).AddComponent<TextMesh> ();
		KillsText = Make ("kills", hud.transform, Vector3.zero).AddComponent<TextMesh> ();
		BulletsText = Make ("bullets", hud.transform, Vector3.zero).AddComponent<TextMesh> ();
		MD = Dialog ("MD", "Button_play");
		// Dialog hides every dialog it makes, and the one holding Button_play is switched back on
		// so that it shows first.
		MD.SetActive (true);
		DiaExit = Dialog ("Dia_exit", "Button_Exit");
		Loading = Dialog ("loading");
		Controllers = Make ("controllers", null, new Vector3 (0, 100, 5));
		GameObject pauseButton = Button ("pause", Controllers.transform);

		Sniper = Make ("sniper", null, Vector3.zero);
		Make ("radar", Sniper.transform, Vector3.zero).AddComponent<RadarSystem> ();
		GameObject bloodScreen = Make ("bloodscreen", null, Vector3.zero);
		GameObject escaped = Make ("escaped", null, Vector3.zero);
		escaped.SetActive (false);

		Health = Make ("health", null, Vector3.zero);
		Make ("bar", Health.transform, Vector3.zero).AddComponent<bar> ();
		Health.SetActive (false);

		Player = Make ("Player", null, Vector3.zero);
		Player.tag = "Player";
		GameObject gun = Make ("gun", Player.transform, Vector3.zero);
		for (int i = 0; i < 4; i++)
			Make ("gun part " + i, gun.transform, Vector3.zero);
		// The last of the four gun parts, index 3, gets the Animation.
		gun.transform.GetChild (3).gameObject.AddComponent<Animation> ();
		Player.AddComponent<AudioSource> ();
		// Player, Health and escaped start inactive, and their components are still added and
		// wired here.
		Player.SetActive (false);
		playerhealth health = Player.AddComponent<playerhealth> ();
		health.tm_enemy = KillsText;
		health.bullet = BulletsText;
		// Both bullet fields take the same text, BulletsText.
		health.bulletfinish = BulletsText;
		health.bloodscreen = bloodScreen;
		health.maincamera = Camera;
		health.sniper = Sniper;
		health.deathsound = new AudioClip ();
		health.BulletMagnizine = 10;
		playerControll control = Player.AddComponent<playerControll> ();

		Fighter = Make ("fighter", null, new Vector3 (0, 1, 0));
		Fighter.AddComponent<Animation> ();
		Fighter.AddComponent<AudioSource> ();
		GameObject aim = Make ("aim", Fighter.transform, Vector3.zero);
		aim.AddComponent<LineRenderer> ().enabled = false;
		aim.AddComponent<TargetDefiner> ().enabled = false;
		GameObject bulletPos = Make ("bulletPos", Fighter.transform, new Vector3 (0, 1, 1));
		Missile = Engine.Prefab ("Missile");
		Missile.tag = "Bullet";
		Missile.AddComponent<Rigidbody> ();
		Missile.AddComponent<BoxCollider> ().size = new Vector3 (1, 1, 8);
		Missile.AddComponent<destroyOnCollision> ();
		// The missile prefab and the fighter each get a fireController, and the loop below wires
		// both in the same way.
		fireController onMissile = Missile.AddComponent<fireController> ();
		fireController onFighter = Fighter.AddComponent<fireController> ();
		foreach (fireController f in new[] { onMissile, onFighter }) {
			f.Missile = Missile;
			f.bulletPos = bulletPos.transform;
			f.effect = Effect ("hit effect");
			f.effect2 = Effect ("muzzle effect");
			f.blast = Effect ("blast");
			f.newMaterial = new Material ();
			f.shotSound = new AudioClip ();
			f.deadSound = new AudioClip ();
		}

		GameDialogs dialogs = Camera.AddComponent<GameDialogs> ();
		dialogs.success = Success;
		dialogs.failed = Failed;
		// The refill and failed slots both point at the Failed dialog, which carries
		// Button_refill.
		dialogs.refill = Failed;
		dialogs.timesup = TimesUp;
		dialogs.gameover = GameOver;
		dialogs.paused = Paused;
		dialogs.allBG = AllBG;
		dialogs.Dia_exit = DiaExit;
		dialogs.Player = Player;
		dialogs.MD = MD;
		dialogs.sniper = Sniper;
		dialogs.health = Health;
		dialogs.pause = Controllers;
		dialogs.Cam = cam;
		dialogs.loading = Loading;
		TimeController clock = Camera.AddComponent<TimeController> ();
		// The clock is wired here but starts disabled.
		clock.enabled = false;
		clock.timeTM = TimeText;
		clock.eneCounter = CounterText;
		clock.cam = cam;
		clock.buttonPaused = pauseButton;
		clock.fighter = Fighter;
		clock.maincamera = Camera;
		clock.bloodScreen = bloodScreen;
		clock.pause = Controllers;
		LevelStart start = Camera.AddComponent<LevelStart> ();
		// Button_play exists once the MD dialog has been made above, and looking it up before that
		// would throw KeyNotFoundException.
		start.playButton = Buttons ["Button_play"];

		GameObject chunks = Effect ("chunks");
		chunks.tag = "chunks";
		for (int n = 1; n <= 3; n++) {
			// Lanes for n = 1, 2 and 3 sit at x = -10, 0 and 10.
			float x = (n - 2) * 10;
			GameObject path = Make ("path " + n, null, Vector3.zero);
			// The walking path runs from z = 60 to z = 20, the attack path runs back from 20 to
			// 60, and the enemystop trigger lies between them at z = 28.
			Make ("waypoint 1", path.transform, new Vector3 (x, 0, 60));
			Make ("waypoint 2", path.transform, new Vector3 (x, 0, 20));
			GameObject attackPath = Make ("attack path " + n, null, Vector3.zero);
			Make ("waypoint 1", attackPath.transform, new Vector3 (x, 0, 20));
			Make ("waypoint 2", attackPath.transform, new Vector3 (x, 0, 60));
			GameObject stop = Make ("enemystop " + n, null, new Vector3 (x, 0, 28));
			stop.tag = "enemystop";
			stop.AddComponent<BoxCollider> ().isTrigger = true;

			// Each enemy starts on the first waypoint of its walking path.
			GameObject enemy = Make ("Enemy " + n, null, new Vector3 (x, 0, 60));
			enemy.tag = "Enemy";
			Enemies [n - 1] = enemy;
			enemy.AddComponent<BoxCollider> ().size = new Vector3 (2, 2, 2);
			enemy.AddComponent<AudioSource> ().enabled = false;
			enemy.AddComponent<Animation> ();
			Make ("gun", enemy.transform, Vector3.zero).AddComponent<LookAtTarget> ().enabled = false;
			GameObject muzzle = Make ("muzzle", enemy.transform, new Vector3 (0, 1, 1));
			// Parts runs twice, so each enemy has two children named "parts".
			Parts (enemy);
			Make ("hat", enemy.transform, Vector3.zero);
			Make ("boots", enemy.transform, Vector3.zero);
			GameObject body = Make ("body", enemy.transform, Vector3.zero);
			body.AddComponent<LookAtTarget> ().enabled = false;
			body.AddComponent<Animation> ();
			Parts (enemy);

			charterscript2 walk = enemy.AddComponent<charterscript2> ();
			walk.speed = 5;
			walk.pathsGiven = path;
			walk.tag = n;
			walk.sniper = Sniper;
			walk.bullet = BulletsText.gameObject;
			walk.bloodscreen = bloodScreen;
			walk.maincamera = Camera;
			walk.escaped = escaped;
			charterstop fight = enemy.AddComponent<charterstop> ();
			// The walker starts enabled, while the attack walker, the look-at on the gun and body,
			// and the gun spawner start disabled.
			fight.enabled = false;
			fight.speed = 5;
			fight.pathsGiven = attackPath;
			fight.tag = n;
			distanceMeter meter = enemy.AddComponent<distanceMeter> ();
			meter.player = Player;
			meter.sniper = Sniper;
			// Lane 1 gets gunparticles, lane 2 gunparticles1 and lane 3 gunparticles2, and the
			// cast gives the nested conditional a common type.
			MonoBehaviour shooter = n == 1 ? Gun<gunparticles> (enemy, chunks, muzzle)
				: n == 2 ? (MonoBehaviour)Gun<gunparticles1> (enemy, chunks, muzzle) : Gun<gunparticles2> (enemy, chunks, muzzle);
			shooter.enabled = false;
		}
		// Runs after the loop, so all three slots of Enemies are filled.
		control.ene1 = Enemies [0];
		control.ene2 = Enemies [1];
		control.ene3 = Enemies [2];
	}

	/// <summary>
	/// position is in world space, so a child made at Vector3.zero, such as hud, sits at the origin
	/// rather than at its parent.
	/// </summary>
	static GameObject Make (string name, Transform parent, Vector3 position)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	static GameObject Effect (string name)
	{
		return Engine.Prefab (name);
	}

	/// <summary>The two parts that a missile hit marks, under one child.</summary>
	static void Parts (GameObject enemy)
	{
		GameObject parts = Make ("parts", enemy.transform, Vector3.zero);
		Make ("part 0", parts.transform, Vector3.zero).AddComponent<MeshRenderer> ();
		Make ("part 1", parts.transform, Vector3.zero).AddComponent<MeshRenderer> ();
	}

	/// <summary>
	/// Sets the public fields chunks and position by reflection, so T must declare both; otherwise
	/// GetField returns null and SetValue throws.
	/// </summary>
	static T Gun<T> (GameObject enemy, GameObject chunks, GameObject muzzle) where T : MonoBehaviour
	{
		T gun = enemy.AddComponent<T> ();
		typeof (T).GetField ("chunks").SetValue (gun, chunks);
		typeof (T).GetField ("position").SetValue (gun, muzzle);
		return gun;
	}

	/// <summary>A hidden dialog under "ui" with its 3D buttons.</summary>
	GameObject Dialog (string name, params string[] buttons)
	{
		GameObject dialog = Make (name, Ui.transform, Ui.transform.position);
		foreach (string button in buttons)
			Button (button, dialog.transform);
		// Hidden after its buttons are added, so the buttons start inactive with it.
		dialog.SetActive (false);
		return dialog;
	}

	/// <summary>A 3D button: a collider at its own spot on the screen, found by name.</summary>
	GameObject Button (string name, Transform parent)
	{
		buttonCount++;
		// Each button is at (2k, 100, 5) in world space, five units in front of the camera.
		GameObject button = Make (name, parent, new Vector3 (buttonCount * 2, 100, 5));
		button.AddComponent<BoxCollider> ();
		if (!Buttons.ContainsKey (name))
			Buttons [name] = button;
		return button;
	}

	/// <summary>The screen point of an object: its offset from the camera across the view.</summary>
	public Vector3 ScreenPoint (GameObject target)
	{
		// Drops depth: Button_play at (20, 100, 5) against the camera at (0, 100, 0) gives (20, 0,
		// 0).
		Vector3 offset = target.transform.position - Camera.transform.position;
		return new Vector3 (offset.x, offset.y, 0);
	}

	/// <summary>Taps the named button of the dialog that shows it (the first one by that name otherwise).</summary>
	public void Tap (string button, GameObject dialog = null)
	{
		// Throws KeyNotFoundException when no button of that name was ever made, even if a dialog
		// is given.
		GameObject target = Buttons [button];
		if (dialog != null)
			target = dialog.transform.GetChild (0).gameObject;
		for (int i = 0; dialog != null && i < dialog.transform.childCount; i++)
			if (dialog.transform.GetChild (i).name == button)
				target = dialog.transform.GetChild (i).gameObject;
		// The tap goes to the target's screen point, and one Engine.Step follows it.
		Engine.Tap (ScreenPoint (target));
		Engine.Step ();
	}
}
