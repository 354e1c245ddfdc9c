using UnityEngine;
using Xunit;

public class GrenadeTests
{
	[Fact]
	public void GrenadeSpawnsAtTheChosenVehicleBlastsAndKillsTheStoppedZombie ()
	{
		Play.Fresh (n => { }, 5);
		GameObject chunks = Engine.Prefab ("blast");
		GameObject grenade = Engine.Prefab ("gernade");
		grenade.AddComponent<AudioSource> ();
		gernatee blast = grenade.AddComponent<gernatee> ();
		blast.chunks = chunks;
		blast.blast = new AudioClip ();

		GameObject thrower = Scene6.Make ("thrower");
		thrower.AddComponent<excavatorselectionscript> ().vehicle = 2;
		cuberorate grenades = thrower.AddComponent<cuberorate> ();
		grenades.cube = Scene6.Make ("cube");
		grenades.countgernade = Scene6.Make ("count").AddComponent<TextMesh> ();
		grenades.gernad = grenade;
		grenades.gernade_Total_value = 1;
		grenades.gernadepos1 = Scene6.Make ("pos 1", new Vector3 (10, 0, 0));
		grenades.gernadepos2 = Scene6.Make ("pos 2", new Vector3 (20, 0, 0));

		Scene6.Box ("ZoombieStop", new Vector3 (0, 0, 20));
		GameObject path = Scene6.Make ("path");
		Scene6.Make ("waypoint 1", new Vector3 (0, 0, 0), path.transform);
		Scene6.Make ("waypoint 2", new Vector3 (0, 0, 30), path.transform);
		GameObject zombie = Scene6.Make ("zombie");
		zombie.AddComponent<Animation> ();
		zombie.AddComponent<charterscript5> ().pathsGiven = path;
		Assert.True (Engine.StepUntil (() => zombie.GetComponent<Animation> ().IsPlaying ("attack"), 1000));
		Assert.Equal ("1", grenades.countgernade.text);

		thrower.SendMessageUpwards ("gernade");
		thrower.SendMessageUpwards ("gernade");
		Engine.Step ();
		GameObject thrown = GameObject.Find ("gernade(Clone)");
		Assert.Equal (new Vector3 (20, 5, 0).ToString (), thrown.transform.position.ToString ());
		Assert.Equal ("0", grenades.countgernade.text);
		Assert.Equal (1, Engine.Log.FindAll (l => l == "gernade").Count);

		Play.Seconds (1.4f);
		Assert.Null (GameObject.Find ("blast(Clone)"));
		Play.Seconds (0.1f);
		Assert.NotNull (GameObject.Find ("blast(Clone)"));
		Assert.Single (thrown.GetComponent<AudioSource> ().oneShots);
		Assert.True (zombie.activeSelf);
		Play.Seconds (0.5f);
		Assert.False (zombie.activeSelf);
		Assert.Equal (1, charterscript5.gernatecount);
		Play.Seconds (1);
		Assert.False (thrown.activeSelf);
		Scene6.NoErrors ();
	}
}
