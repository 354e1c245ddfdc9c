using UnityEngine;

/// <summary>
/// The player's look-at, which followPlayer switches on; it faces target as LookAtTarget does.
/// </summary>
public class LookAtTarget2 : LookAtTarget {
}
