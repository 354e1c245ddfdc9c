using UnityEngine;

/// <summary>
/// The same path walker as CharterScript, for cars, walkers and the dog.
/// </summary>
public class CharterScript1 : CharterScript {
}
