using UnityEngine;

/// <summary>
/// The minimap radar. The game only switches it on and off.
/// </summary>
public class RadarSystem : MonoBehaviour {
}
