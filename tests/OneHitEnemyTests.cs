using UnityEngine;
using Xunit;

/// <summary>A rule of job 7 mended here: a one-hit enemy ("Enemy 36") counts one kill and drops its collider.</summary>
public class OneHitEnemyTests
{
	[Fact]
	public void Enemy36DiesOnceAndDropsItsCollider ()
	{
		Level3 level = Play.Level3 ();
		GameObject enemy = level.Enemies [0];
		enemy.name = "Enemy 36";
		enemy.AddComponent<gunparticles35> ().enabled = false;
		TimeController clock = level.Camera.GetComponent<TimeController> ();
		for (int shot = 0; shot < 2; shot++) {
			level.Fighter.transform.LookAt (enemy.transform);
			clock.btn_Fire ();
			Engine.Step (30);
			Assert.Equal (1, playerhealth.Enemycounter);
		}
		Assert.False (enemy.GetComponent<BoxCollider> ().enabled);
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error: "));
	}
}
