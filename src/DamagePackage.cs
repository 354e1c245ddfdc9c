using UnityEngine;

/// <summary>
/// Value type: passing it copies Damage and the Owner reference.
/// </summary>
public struct DamagePackage
{
	/// <summary>
	/// The damage count given to the object
	/// </summary>
	public int Damage;
	/// <summary>
	/// The parent GameObject who applied the damage
	/// </summary>
	public GameObject Owner;
}
