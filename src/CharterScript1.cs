using UnityEngine;

/// <summary>
/// The same path walker as CharterScript with a speed of its own, for cars, walkers and the dog.
/// </summary>
public class CharterScript1 : CharterScript {

	public float ownSpeed = 5;

	protected override float WalkSpeed {
		get { return ownSpeed; }
	}
}
