using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in has global state (the scene, time, saved data), so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts runs for the tests, the way the example starts one.</summary>
static class Play
{
	/// <summary>A fresh run on level 3 as the example builds it; with started, Play is tapped.</summary>
	public static Level3 Level3 (bool started = true)
	{
		Level3 level = null;
		Fresh (n => level = new Level3 (), 3);
		Engine.Step ();
		if (started) {
			level.Tap ("Button_play");
			Engine.Step ();
		}
		return level;
	}

	/// <summary>A fresh run with the builder registered and the level loaded.</summary>
	public static void Fresh (Action<int> builder, int level)
	{
		Engine.Reset ();
		Engine.EchoLog = false;
		Engine.SceneBuilder = builder;
		Engine.Load (level);
	}

	/// <summary>Runs the frames of the given scaled seconds at normal speed.</summary>
	public static void Seconds (float seconds)
	{
		Engine.Step ((int)Math.Ceiling (seconds / Engine.FrameStep) + 1);
	}
}

/// <summary>The smallest scenes of the tests: objects, boxes, paths and the dialogs.</summary>
static class SmallScene
{
	public static GameObject Make (string name, Vector3 position = default (Vector3), Transform parent = null, bool active = true)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.position = position;
		go.SetActive (active);
		return go;
	}

	/// <summary>A path of two waypoints along +z, as charterscript2 and its kin walk them.</summary>
	public static GameObject Path (Vector3 from, float length)
	{
		GameObject path = Make ("path");
		Make ("waypoint 1", from, path.transform);
		Make ("waypoint 2", from + new Vector3 (0, 0, length), path.transform);
		return path;
	}

	public static GameObject Box (string name, Vector3 position, string tag = "Untagged", bool trigger = false)
	{
		GameObject go = Make (name, position);
		go.tag = tag;
		go.AddComponent<BoxCollider> ().isTrigger = trigger;
		return go;
	}

	/// <summary>The main camera with GameDialogs wired to hidden success and failed dialogs.</summary>
	public static GameDialogs Dialogs ()
	{
		LevelStart.playbuttoncheck = false;
		GameObject cam = Make ("Main Camera", new Vector3 (0, 100, 0));
		cam.tag = "MainCamera";
		GameDialogs d = cam.AddComponent<GameDialogs> ();
		d.Cam = cam.AddComponent<Camera> ();
		d.success = Make ("Dia_Success");
		d.failed = Make ("Dia_Failed");
		d.allBG = Make ("allBG");
		d.Player = Make ("Player");
		d.sniper = Make ("sniper");
		Make ("radar", Vector3.zero, d.sniper.transform).AddComponent<RadarSystem> ();
		d.success.SetActive (false);
		d.failed.SetActive (false);
		return d;
	}

	/// <summary>No script threw; with unreceivedMessages, the messages that no class in the game
	/// receives (Fighting, SetTar, Lc, SetTar2, hit, f_herofly) are let through.</summary>
	public static void NoErrors (bool unreceivedMessages = false)
	{
		string[] unreceived = { "Fighting", "SetTar", "Lc", "SetTar2", "hit", "f_herofly" };
		Assert.Empty (Engine.Log.Where (l => l.StartsWith ("Error: ")
			&& !(unreceivedMessages && unreceived.Any (m => l == "Error: SendMessage " + m + " has no receiver!"))));
	}
}
