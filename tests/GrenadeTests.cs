/*
 * Checks the grenade thrower on level 5: the stock it counts down, where a thrown grenade appears,
 * its timed blast and its effect on a zombie halted at a ZoombieStop box. Thrower builds the
 * grenade prefab with its blast prefab and sound, plus a thrower whose vehicle number picks the
 * spawn point. Each Fact then sends the gernade message and advances time with Play.Seconds.
 */
using UnityEngine;
using Xunit;

public class GrenadeTests
{
	/// <summary>Level 5 with a thrower holding the given grenades for the given vehicle.</summary>
	static cuberorate Thrower (int total, int vehicle)
	{
		Play.Fresh (n => { }, 5);
		GameObject grenade = Engine.Prefab ("gernade");
		grenade.AddComponent<AudioSource> ();
		gernatee blast = grenade.AddComponent<gernatee> ();
		blast.chunks = Engine.Prefab ("blast");
		blast.blast = new AudioClip ();

		GameObject thrower = SmallScene.Make ("thrower");
		thrower.AddComponent<excavatorselectionscript> ().vehicle = vehicle;
		cuberorate grenades = thrower.AddComponent<cuberorate> ();
		grenades.cube = SmallScene.Make ("cube");
		grenades.countgernade = SmallScene.Make ("count").AddComponent<TextMesh> ();
		grenades.gernad = grenade;
		grenades.gernade_Total_value = total;
		grenades.gernadepos1 = SmallScene.Make ("pos 1", new Vector3 (10, 0, 0));
		grenades.gernadepos2 = SmallScene.Make ("pos 2", new Vector3 (20, 0, 0));
		return grenades;
	}

	[Fact]
	public void GrenadeSpawnsAtTheChosenVehicleBlastsAndKillsTheStoppedZombie ()
	{
		cuberorate grenades = Thrower (1, 2);
		GameObject thrower = grenades.gameObject;

		SmallScene.Box ("ZoombieStop", new Vector3 (0, 0, 20));
		GameObject zombie = SmallScene.Make ("zombie");
		zombie.AddComponent<Animation> ();
		zombie.AddComponent<charterscript5> ().pathsGiven = SmallScene.Path (Vector3.zero, 30);
		Assert.True (Engine.StepUntil (() => zombie.GetComponent<Animation> ().current == "attack", 1000));
		// Before any throw, the counter shows the starting total of 1.
		Assert.Equal ("1", grenades.countgernade.text);

		// Sent twice with only one grenade in stock, yet only one clone appears and gernade is
		// logged once.
		thrower.SendMessageUpwards ("gernade");
		thrower.SendMessageUpwards ("gernade");
		Engine.Step ();
		GameObject thrown = GameObject.Find ("gernade(Clone)");
		// Vehicle 2 chose pos 2 at x = 20, and the clone appears 5 above it.
		Assert.Equal (new Vector3 (20, 5, 0).ToString (), thrown.transform.position.ToString ());
		Assert.Equal ("0", grenades.countgernade.text);
		Assert.Equal (1, Engine.Log.FindAll (l => l == "gernade").Count);

		// There is no blast after 1.4 s and one after 1.5 s, so the fuse ends in that window.
		Play.Seconds (1.4f);
		Assert.Null (GameObject.Find ("blast(Clone)"));
		Play.Seconds (0.1f);
		Assert.NotNull (GameObject.Find ("blast(Clone)"));
		Assert.Single (thrown.GetComponent<AudioSource> ().oneShots);
		Assert.True (zombie.activeSelf);
		// Half a second after the blast the zombie is hidden and counted in
		// charterscript5.gernatecount.
		Play.Seconds (0.5f);
		Assert.False (zombie.activeSelf);
		Assert.Equal (1, charterscript5.gernatecount);
		Play.Seconds (1);
		Assert.False (thrown.activeSelf);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void TwoGrenadesThrownWithinThreeSecondsEachBlastOnce ()
	{
		cuberorate grenades = Thrower (2, 1);
		GameObject thrower = grenades.gameObject;
		Engine.Step ();

		// Each clone is read right after its throw, because grenades.clone is replaced by the next
		// throw one second later.
		thrower.SendMessageUpwards ("gernade");
		GameObject first = grenades.clone;
		Play.Seconds (1);
		thrower.SendMessageUpwards ("gernade");
		GameObject second = grenades.clone;
		Play.Seconds (1.7f);
		Assert.Single (first.GetComponent<AudioSource> ().oneShots);
		Assert.Single (second.GetComponent<AudioSource> ().oneShots);
		SmallScene.NoErrors ();
	}
}
