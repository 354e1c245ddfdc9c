using UnityEngine;
using Xunit;

/// <summary>A dog chases the player, pounces and empties the life bar; a missile stops it.</summary>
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
		Assert.True (bar.lifeScale.x > 0);

		Assert.True (Engine.StepUntil (() => dog.GetComponent<Animation> ().current == "jump", 200));
		Assert.InRange (Vector3.Distance (dog.transform.position, level.Player.transform.position), 3.4f, 3.5f);
		Engine.Step ();
		Assert.Equal (0, bar.lifeScale.x);
		Assert.Equal (0, level.Health.transform.GetChild (0).localScale.x);
		Assert.True (bar.barstop);
		SmallScene.NoErrors (true);
	}

	/// <summary>A dog as fireController finds it: tagged Dog, with a box, its walker off and its controller.</summary>
	static GameObject Dog<T> (Level3 level, Vector3 at) where T : Component
	{
		GameObject dog = SmallScene.Make ("Dog", at);
		dog.tag = "Dog";
		dog.AddComponent<Animation> ();
		dog.AddComponent<BoxCollider> ().size = new Vector3 (2, 2, 2);
		dog.AddComponent<CharterScript1> ().enabled = false;
		typeof (T).GetField ("player").SetValue (dog.AddComponent<T> (), level.Player.transform);
		return dog;
	}

	[Fact]
	public void AShotDogController1DogStaysDownAndTheOtherDogRunsOn ()
	{
		// Level 5: a DogController1 dog ahead of the fighter, a DogController dog farther off.
		Level3 level = null;
		GameObject dog = null, other = null;
		Play.Fresh (n => {
			level = new Level3 ();
			dog = Dog<DogController1> (level, new Vector3 (0, 0, 10));
			other = Dog<DogController> (level, new Vector3 (-40, 0, 0));
		}, 5);
		Engine.Step ();
		level.Tap ("Button_play");
		level.Fighter.transform.LookAt (dog.transform);
		level.Camera.GetComponent<TimeController> ().btn_Fire ();
		Engine.Step (15);
		Assert.Equal ("death", dog.GetComponent<Animation> ().current);
		Vector3 fallen = dog.transform.position, far = other.transform.position;
		Play.Seconds (4);
		Assert.Equal ("death", dog.GetComponent<Animation> ().current);
		Assert.True (Vector3.Distance (fallen, dog.transform.position) < 0.01f);
		Assert.True (Vector3.Distance (far, other.transform.position) > 5);
		Assert.False (bar.barstop);
		Assert.False (level.Failed.activeSelf);
		SmallScene.NoErrors (true);
	}
}
