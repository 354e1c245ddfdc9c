using UnityEngine;

/// <summary>
/// The chosen vehicle, 1 to 4; cuberorate drops grenades from that vehicle's spawn point.
/// </summary>
public class excavatorselectionscript : MonoBehaviour {

	public static int bus = 1;
	public int vehicle = 1;

	void Start () {
		bus = vehicle;
	}
}
