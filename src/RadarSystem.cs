using UnityEngine;

/// <summary>
/// The minimap radar. The game only switches it on and off; its drawing is the renderer's and is
/// not rebuilt here.
/// </summary>
public class RadarSystem : MonoBehaviour {
}
