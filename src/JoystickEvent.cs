using UnityEngine;

/// <summary>
/// The touch joystick. The game only switches it off when the hero falls; its input is the
/// device's and is not rebuilt here.
/// </summary>
public class JoystickEvent : MonoBehaviour {
}
