using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 14: the melee level (heroattack, attacking..attacking16, herohealth).</summary>
public class MeleeTests
{
	GameObject camera, hero, success, failed, punchBtn;
	readonly GameObject[] enemies = new GameObject[11];
	readonly GameObject[] lives = new GameObject[7];
	readonly Material grey = new Material ();

	/// <summary>Level 3: the hero, the camera with the dialogs and herohealth, and Enemy1..Enemy10 with
	/// their attackingN; only the slots given are in the scene (at the given spots), the rest wait switched off.</summary>
	void Build (params (int slot, Vector3 at)[] live)
	{
		Play.Fresh (n => {
			camera = Make ("Main Camera", null, new Vector3 (0, 100, 0));
			camera.tag = "MainCamera";
			camera.AddComponent<LevelStart> ();
			GameDialogs dialogs = camera.AddComponent<GameDialogs> ();
			dialogs.Cam = camera.AddComponent<Camera> ();
			dialogs.success = success = Make ("Dia_Success", null, Vector3.zero, false);
			dialogs.failed = failed = Make ("Dia_Failed", null, Vector3.zero, false);
			dialogs.allBG = Make ("allBG", null, Vector3.zero, false);
			dialogs.sniper = Make ("sniper", null, Vector3.zero);
			Make ("radar", dialogs.sniper.transform, Vector3.zero).AddComponent<RadarSystem> ();

			hero = Make ("hero", null, Vector3.zero);
			hero.AddComponent<Animation> ();
			hero.AddComponent<AudioSource> ();
			hero.AddComponent<RadarSystem> ();
			dialogs.Player = hero;
			heroattack attack = hero.AddComponent<heroattack> ();
			attack.MainCamera = camera;
			attack.raycube = Make ("raycube", hero.transform, Vector3.zero);
			attack.cam4 = Make ("cam4", null, Vector3.zero, false);
			attack.joystick2 = Make ("joystick", null, Vector3.zero);
			attack.punchBtn = punchBtn = Make ("punch", null, Vector3.zero);
			attack.kickbtn = Make ("kick", null, Vector3.zero);
			attack.target = Make ("kills", null, Vector3.zero).AddComponent<TextMesh> ();
			attack.theNewMaterial = grey;

			herohealth health = camera.AddComponent<herohealth> ();
			for (int i = 0; i < 7; i++) {
				lives [i] = Make ("life" + (i + 1), null, Vector3.zero);
				lives [i].AddComponent<MeshRenderer> ();
				typeof (herohealth).GetField ("life" + (i + 1)).SetValue (health, lives [i]);
			}
			health.theNewMaterial = grey;
			health.superman = hero;
			health.buttons = Make ("buttons", null, Vector3.zero);
			health.joystick = attack.joystick2;
			health.MainCamera = camera;

			for (int slot = 1; slot <= 10; slot++) {
				GameObject enemy = enemies [slot] = Make ("Enemy " + slot, null, Vector3.zero, false);
				enemy.tag = "Enemy";
				foreach (var l in live.Where (l => l.slot == slot))
					enemy.transform.position = l.at;
				enemy.AddComponent<BoxCollider> ();
				enemy.AddComponent<CharacterController> ();
				enemy.AddComponent<CharterScript> ().enabled = false;
				enemy.AddComponent<Animation> ();
				enemy.AddComponent<AudioSource> ();
				for (int i = 0; i < 3; i++)
					Make ("part", enemy.transform, Vector3.zero).AddComponent<MeshRenderer> ();
				System.Type type = typeof (heroattack).Assembly.GetType (slot == 1 ? "attacking" : "attacking" + slot);
				object chase = typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (enemy, null);
				type.GetField ("hero").SetValue (chase, hero);
				type.GetField ("mainCamera").SetValue (chase, camera);
				// The enemy's eye at head height: it sees over the other enemies around the hero.
				type.GetField ("raycube").SetValue (chase, Make ("raycube", enemy.transform, enemy.transform.position + Vector3.up));
				typeof (heroattack).GetField ("Enemy" + slot).SetValue (attack, enemy);
				enemy.SetActive (live.Any (l => l.slot == slot));
			}
		}, 3);
		Engine.Step ();
	}

	static GameObject Make (string name, Transform parent, Vector3 position, bool active = true)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.position = position;
		go.SetActive (active);
		return go;
	}

	/// <summary>A press of the punch button, then the frames until the button is back.</summary>
	void Punch ()
	{
		hero.GetComponent<heroattack> ().punchButton ();
		Assert.False (punchBtn.activeSelf);
		Assert.True (Engine.StepUntil (() => punchBtn.activeSelf, 500));
	}

	/// <summary>Errors other than the camera messages (Fighting, SetTar, Lc, SetTar2) that no script in
	/// the game receives.</summary>
	internal static void NoErrors ()
	{
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: ") && !l.Contains ("has no receiver"));
	}

	[Fact]
	public void ThreeHitsKillAnEnemyAndThreeKillsCompleteTheLevel ()
	{
		// Enemy1 in front and Enemy10 on the right of the hero; Enemy3 comes up from behind.
		Build ((1, new Vector3 (0, 0, 0.7f)), (10, new Vector3 (0.7f, 0, 0)), (3, new Vector3 (0, 0, -8)));
		Punch ();
		Assert.Same (grey, enemies [1].transform.GetChild (0).GetComponent<Renderer> ().material);
		Punch ();
		Punch ();
		Engine.Step (2);
		Assert.Equal (2, heroattack.EnemyCount);
		Assert.Equal ("death", enemies [10].GetComponent<Animation> ().current);
		Assert.False (enemies [10].GetComponent<attacking10> ().enabled);
		Assert.False (enemies [1].GetComponent<attacking> ().enabled);
		Assert.False (success.activeSelf);

		Assert.True (Engine.StepUntil (() => Vector3.Distance (enemies [3].transform.position, hero.transform.position) < 0.8f, 1000));
		Punch ();
		Punch ();
		Punch ();
		Assert.True (Engine.StepUntil (() => success.activeSelf, 300));
		Assert.Equal ("3", hero.GetComponent<heroattack> ().target.text);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (100, PlayerPrefs.GetInt ("myCash"));
		Assert.InRange (herohealth.lifecount, 1, 14);
		Assert.False (failed.activeSelf);
		NoErrors ();
	}

	[Fact]
	public void FifteenStrikesFailTheLevel ()
	{
		Build ((1, new Vector3 (0, 0, 0.7f)));
		Assert.True (Engine.StepUntil (() => herohealth.lifecount == 2, 500));
		Engine.Step ();
		Assert.Same (grey, lives [0].GetComponent<Renderer> ().material);
		Assert.Null (lives [1].GetComponent<Renderer> ().material);

		Assert.True (Engine.StepUntil (() => failed.activeSelf, 2000));
		Assert.Equal (15, herohealth.lifecount);
		Assert.All (lives, l => Assert.Same (grey, l.GetComponent<Renderer> ().material));
		Assert.Equal ("death", hero.GetComponent<Animation> ().current);
		Assert.Equal (0, Time.timeScale);
		NoErrors ();
	}
}
