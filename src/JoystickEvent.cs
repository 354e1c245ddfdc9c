using UnityEngine;

/// <summary>
/// The touch joystick. The game only switches it off when the hero falls.
/// </summary>
public class JoystickEvent : MonoBehaviour {
}
