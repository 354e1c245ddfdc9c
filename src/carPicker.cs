using UnityEngine;

/// <summary>
/// Sits on each car of the car mission; the car in play registers itself as selectedCar.
/// </summary>
public class carPicker : MonoBehaviour {

	public static GameObject selectedCar;

	void Start () {
		selectedCar = gameObject;
	}
}
