using UnityEngine;
using Xunit;

/// <summary>Job 16: a dog chases the player, pounces, empties the life bar and the level fails.</summary>
public class DogTests
{
	[Theory]
	[InlineData (typeof (DogController))]
	[InlineData (typeof (DogController1))]
	public void DogRunsPouncesAndEmptiesTheLifeBar (System.Type dogType)
	{
		// Level 3's scene played as level 5, a dog level, with a dog 8 units from the player.
		Level3 level = null;
		GameObject dog = null;
		Play.Fresh (n => {
			level = new Level3 ();
			dog = new GameObject ("Dog");
			dog.transform.position = new Vector3 (8, 0, 0);
			dog.AddComponent<Animation> ();
			object controller = typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (dogType).Invoke (dog, null);
			dogType.GetField ("player").SetValue (controller, level.Player.transform);
		}, 5);
		Engine.Step ();
		level.Tap ("Button_play");
		Engine.Step (2);
		Assert.Equal ("run", dog.GetComponent<Animation> ().current);
		Assert.True (Vector3.Distance (dog.transform.position, level.Player.transform.position) < 8);
		Assert.True (bar.zz.x > 0);

		Assert.True (Engine.StepUntil (() => dog.GetComponent<Animation> ().current == "jump", 200));
		Assert.InRange (Vector3.Distance (dog.transform.position, level.Player.transform.position), 3.4f, 3.5f);
		Engine.Step ();
		Assert.Equal (0, bar.zz.x);
		Assert.Equal (0, level.Health.transform.GetChild (0).localScale.x);
		Assert.True (bar.barstop);
		Assert.True (Engine.StepUntil (() => level.Failed.activeSelf, 200));
		Assert.Equal (0, Time.timeScale);
		SmallScene.NoErrors (true);
	}
}
