/*
 * Exercises VehicleCollisionDetecter on level 4 by teleporting a car box onto other boxes and
 * stepping the engine, so the stub physics reports each contact as it begins. CarLevel builds the
 * shared scene and fills the detecter's object fields by name through reflection. Each test then
 * checks lives, car parts, vibrations, traffic timers and the fail or success dialog. CarCameraHit
 * sits on the dialogs' object to record the Transform sent with the hit message.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The car camera's script: takes the "hit" message the car sends when the mission fails.</summary>
class CarCameraHit : MonoBehaviour
{
	/// <summary>
	/// Stays null until a hit message arrives; the crash test compares it with the car's first
	/// part.
	/// </summary>
	public Transform hitTarget;

	/// <summary>
	/// The lower-case name matches the message string, because SendMessage finds its receiver by
	/// exact method name, private or not.
	/// </summary>
	void hit (Transform target)
	{
		hitTarget = target;
	}
}

public class CarMissionTests
{
	GameDialogs dialogs;
	GameObject car;
	VehicleCollisionDetecter detecter;

	/// <summary>Level 4 with the dialogs and the chosen car: three life markers, its parts and its controls.</summary>
	void CarLevel ()
	{
		Play.Fresh (n => { }, 4);
		dialogs = SmallScene.Dialogs ();
		// Both kill counters are static and keep values from earlier tests in the process, so they
		// are zeroed here for the pedestrian test to expect exactly 1.
		playerhealth.Enemycounter = TimeController.enemyCounter = 0;
		SmallScene.Box ("Paused", new Vector3 (0, 100, 5));
		car = SmallScene.Box ("car", Vector3.zero);
		// A non-kinematic Rigidbody makes the car the dynamic side, which the stub physics needs
		// before two solid boxes report a collision; with zero velocity the car moves only when
		// DriveTo sets it.
		car.AddComponent<Rigidbody> ();
		car.AddComponent<AudioSource> ().enabled = false;
		car.AddComponent<RadarSystem> ();
		car.AddComponent<carPicker> ();
		for (int i = 0; i < 3; i++)
			SmallScene.Make ("car part " + i, Vector3.zero, car.transform).SetActive (i == 0);
		detecter = car.AddComponent<VehicleCollisionDetecter> ();
		detecter.playerLife = new[] { SmallScene.Make ("life 1"), SmallScene.Make ("life 2"), SmallScene.Make ("life 3") };
		detecter.lifeCount = 3;
		detecter.deathSound = new AudioClip ();
		// A name that is not a public instance field makes GetField return null and SetValue
		// throw.
		foreach (string name in new[] { "carcamera", "carControlls", "cartitlecontrolbutton", "btn_Car", "carDes" })
			typeof (VehicleCollisionDetecter).GetField (name).SetValue (detecter, SmallScene.Make (name));
		foreach (string name in new[] { "gas", "back", "left", "right", "handBrake" }) {
			GameObject button = SmallScene.Make (name);
			button.AddComponent<Image> ();
			typeof (VehicleCollisionDetecter).GetField (name).SetValue (detecter, button);
		}
	}

	/// <summary>
	/// Only pairs that newly overlap get an enter, so driving away and back is what makes each
	/// repeat crash count. By Overlap, boxes 20 units apart, like the origin and the wall, need
	/// half sizes summing to 20 before they touch.
	/// </summary>
	void DriveTo (Vector3 position)
	{
		car.transform.position = position;
		Engine.Step ();
	}

	[Fact]
	public void CrashesCostLifeMarkersThenTheLevelFails ()
	{
		CarLevel ();
		CarCameraHit camHit = dialogs.gameObject.AddComponent<CarCameraHit> ();
		GameObject wall = SmallScene.Box ("wall", new Vector3 (-20, 0, 0));
		Engine.Step ();
		int vibrations = Handheld.vibrations;
		// No crash while the game is paused.
		dialogs.paused = SmallScene.Make ("Dia_Paused");
		dialogs.Dia_Paused (true);
		DriveTo (wall.transform.position);
		Assert.Equal (vibrations, Handheld.vibrations);
		// Time runs again from here; the drive back to the origin ends the paused contact, so the
		// next arrival at the wall is a new one.
		Time.timeScale = 1;
		DriveTo (Vector3.zero);

		DriveTo (wall.transform.position);
		Assert.Equal (vibrations + 1, Handheld.vibrations);
		// Markers go out from the end: index 2 on the first crash, 1 on the second, 0 on the
		// third.
		Assert.False (detecter.playerLife [2].activeSelf);
		Assert.True (detecter.playerLife [1].activeSelf);
		Assert.True (car.transform.GetChild (1).gameObject.activeSelf);
		DriveTo (Vector3.zero);
		DriveTo (wall.transform.position);
		Assert.False (detecter.playerLife [1].activeSelf);
		DriveTo (Vector3.zero);
		DriveTo (wall.transform.position);
		Assert.False (detecter.playerLife [0].activeSelf);
		Assert.True (car.transform.GetChild (2).gameObject.activeSelf);
		Assert.False (GameObject.Find ("Paused").GetComponent<BoxCollider> ().enabled);

		// The fail dialog is due between 9.9 and 10.1 seconds after the third crash.
		Play.Seconds (9.9f);
		Assert.False (dialogs.failed.activeSelf);
		Play.Seconds (0.2f);
		Assert.True (dialogs.failed.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (car.transform.GetChild (0), camHit.hitTarget);
		Assert.True (car.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (vibrations + 3, Handheld.vibrations);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void PedestriansCountTrafficComesBackGarageSucceeds ()
	{
		CarLevel ();
		GameObject walker = SmallScene.Box ("walker", new Vector3 (0, 0, 10), "Enemy");
		SmallScene.Make ("walker body", Vector3.zero, walker.transform);
		walker.AddComponent<Animation> ();
		walker.AddComponent<charterscript2> ().enabled = false;
		GameObject traffic = SmallScene.Make ("traffic", new Vector3 (20, 0, 0));
		charterscript2 drive = traffic.AddComponent<charterscript2> ();
		drive.pathsGiven = SmallScene.Path (traffic.transform.position, 50);
		drive.tag = 1;
		SmallScene.Box ("traffic body", new Vector3 (20, 0, 0), "car").transform.parent = traffic.transform;
		detecter.traficCars = new[] { traffic };
		GameObject garage = SmallScene.Box ("garage", new Vector3 (0, 0, -20), "garageDes", true);
		GameObject wall = SmallScene.Box ("wall", new Vector3 (-20, 0, 0));
		int vibrations = Handheld.vibrations;

		// The car starts on the walker: its scripts start before the first collision.
		DriveTo (walker.transform.position);
		Assert.Equal (1, playerhealth.Enemycounter);
		Assert.Equal (1, TimeController.enemyCounter);
		Assert.Equal ("Done", walker.tag);
		Assert.False (walker.transform.GetChild (0).gameObject.activeSelf);
		Assert.False (walker.GetComponent<BoxCollider> ().enabled);
		Assert.Equal ("death", walker.GetComponent<Animation> ().current);
		// Running down a pedestrian brings no sound and no vibration, and costs no life.
		Assert.Empty (car.GetComponent<AudioSource> ().oneShots);
		Assert.Equal (vibrations, Handheld.vibrations);
		Assert.True (detecter.playerLife [2].activeSelf);

		DriveTo (traffic.transform.position);
		// 2.8 s plus 0.2 s: the traffic car's driving stays off just under 3 s after the contact
		// and is back by 3.0 s.
		Play.Seconds (2.8f);
		Assert.False (drive.enabled);
		Play.Seconds (0.2f);
		Assert.True (drive.enabled);

		// Reaching the garage ends the mission: the destination marker hides and the car turns
		// kinematic, after which a wall crash brings no vibration and success follows within a
		// second.
		DriveTo (garage.transform.position);
		Assert.False (detecter.carDes.activeSelf);
		Assert.True (car.GetComponent<Rigidbody> ().isKinematic);
		vibrations = Handheld.vibrations;
		DriveTo (wall.transform.position);
		Assert.Equal (vibrations, Handheld.vibrations);
		Play.Seconds (1);
		Assert.True (dialogs.success.activeSelf);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void HittingTheHeliGraysItStopsItsFansAndFails ()
	{
		CarLevel ();
		dialogs.gameObject.AddComponent<CarCameraHit> ();
		SmallScene.Make ("polySurface786").AddComponent<MeshRenderer> ();
		heliBigFanRotate big = SmallScene.Make ("polySurface342").AddComponent<heliBigFanRotate> ();
		heliSmallFanRotate small = SmallScene.Make ("polySurface785").AddComponent<heliSmallFanRotate> ();
		detecter.grayMaterial = new Material ();
		// The heli sits 20 units out like the wall and is stepped once before the car arrives, so
		// the hit is a fresh enter.
		GameObject heli = SmallScene.Box ("heli", new Vector3 (-20, 0, 0), "heli");
		Engine.Step ();
		DriveTo (heli.transform.position);
		Assert.False (big.enabled);
		Assert.False (small.enabled);
		Assert.False (car.GetComponent<RadarSystem> ().enabled);
		Assert.Equal (detecter.grayMaterial, GameObject.Find ("polySurface786").GetComponent<Renderer> ().material);
		Assert.True (car.transform.GetChild (2).gameObject.activeSelf);
		Play.Seconds (10.1f);
		Assert.True (dialogs.failed.activeSelf);
		SmallScene.NoErrors ();
	}

	[Fact]
	public void TrafficCarsHitInTurnEachDriveOnThreeSecondsAfterTheirOwnHit ()
	{
		CarLevel ();
		charterscript2[] drives = new charterscript2[2];
		detecter.traficCars = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			GameObject traffic = detecter.traficCars [i] = SmallScene.Make ("traffic " + i, new Vector3 (20 + 20 * i, 0, 0));
			drives [i] = traffic.AddComponent<charterscript2> ();
			drives [i].pathsGiven = SmallScene.Path (traffic.transform.position, 50);
			drives [i].tag = i + 1;
			SmallScene.Box ("traffic body", traffic.transform.position, "car").transform.parent = traffic.transform;
		}
		Engine.Step ();
		// Timeline from the first hit: car 0 at 0 s, car 1 at 1 s; at 3 s car 0 drives again while
		// car 1 waits until 4 s, so each timer starts at its own hit.
		DriveTo (drives [0].transform.position);
		Play.Seconds (1);
		DriveTo (drives [1].transform.position);
		Play.Seconds (2);
		Assert.True (drives [0].enabled);
		Assert.False (drives [1].enabled);
		Play.Seconds (1);
		Assert.True (drives [1].enabled);
		SmallScene.NoErrors ();
	}
}
