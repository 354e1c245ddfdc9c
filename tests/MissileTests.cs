/*
 * Fires the fighter's missile at level 3's enemies through TimeController.btn_Fire and checks the
 * damage stages, the kills and the clean-up. Fire aims the fighter with LookAt and steps 15 frames
 * so the missile can arrive. Count counts untagged scene objects by name to find spawned effects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>TimeController.btn_Fire arms the fighter; the missile it spawns hits the enemies.</summary>
public class MissileTests
{
	static void Fire (Level3 level, GameObject target)
	{
		level.Fighter.transform.LookAt (target.transform);
		level.Camera.GetComponent<TimeController> ().btn_Fire ();
		Engine.Step (15);
	}

	static int Count (string name)
	{
		return GameObject.FindGameObjectsWithTag ("Untagged").Count (g => g.name == name);
	}

	[Fact]
	public void ThirdHitKillsAThreeStageEnemy ()
	{
		Level3 level = Play.Level3 ();
		GameObject enemy = level.Enemies [0];
		// Child 6 holds the parts whose materials turn to newMaterial hit by hit; child 5 carries
		// the death animation.
		Transform parts = enemy.transform.GetChild (6);
		Material damaged = level.Missile.GetComponent<fireController> ().newMaterial;

		Fire (level, enemy);
		Assert.Equal (1, Count ("muzzle effect(Clone)"));
		Assert.Single (level.Fighter.GetComponent<AudioSource> ().oneShots);
		Assert.Same (damaged, parts.GetChild (0).GetComponent<MeshRenderer> ().material);
		Assert.Null (parts.GetChild (1).GetComponent<MeshRenderer> ().material);
		Fire (level, enemy);
		Assert.Same (damaged, parts.GetChild (1).GetComponent<MeshRenderer> ().material);
		// Two hits damage the first two parts but count no kill; the third sets Enemycounter to 1,
		// retags the enemy done and hides the parts.
		Assert.Equal (0, playerhealth.Enemycounter);

		Fire (level, enemy);
		Assert.Equal (1, playerhealth.Enemycounter);
		Assert.Equal ("done", enemy.tag);
		Assert.False (parts.gameObject.activeSelf);
		Assert.False (enemy.GetComponent<charterscript2> ().enabled);
		Assert.False (enemy.GetComponent<BoxCollider> ().enabled);
		Assert.Equal ("death", enemy.transform.GetChild (5).GetComponent<Animation> ().current);
		Assert.Equal (1, Count ("blast(Clone)"));
		Play.Seconds (3);
		// The dead enemy is destroyed within 3 s, and Unity's == null is true for destroyed
		// objects.
		Assert.True (enemy == null);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}

	[Fact]
	public void OneHitEnemiesAndDogsFallAtTheFirstHit ()
	{
		Level3 level = Play.Level3 ();
		GameObject enemy = level.Enemies [1];
		// Named Enemy 36 and given gunparticles35, this enemy falls at the first hit and plays
		// deadSound from its own AudioSource.
		enemy.name = "Enemy 36";
		enemy.AddComponent<gunparticles35> ().enabled = false;
		enemy.GetComponent<AudioSource> ().enabled = true;
		GameObject dog = level.Enemies [2];
		dog.tag = "Dog";
		dog.AddComponent<CharterScript1> ().enabled = false;

		Fire (level, enemy);
		Assert.Equal (1, playerhealth.Enemycounter);
		Assert.Equal ("death", enemy.GetComponent<Animation> ().current);
		Assert.False (enemy.GetComponent<BoxCollider> ().enabled);
		Assert.Single (enemy.GetComponent<AudioSource> ().oneShots, level.Missile.GetComponent<fireController> ().deadSound);
		// A second hit on the dead enemy adds no kill; the dog sets DogController.deathcheck and
		// adds no kill either.
		Fire (level, enemy);
		Assert.Equal (1, playerhealth.Enemycounter);
		Fire (level, dog);
		Assert.True (DogController.deathcheck);
		Assert.Equal ("death", dog.GetComponent<Animation> ().current);
		Assert.False (dog.GetComponent<BoxCollider> ().enabled);
		Assert.Equal (1, playerhealth.Enemycounter);
		Play.Seconds (3);
		Assert.True (enemy == null);
		// Unlike the enemy, the dog still exists after 3 s.
		Assert.True (dog);
	}
}
