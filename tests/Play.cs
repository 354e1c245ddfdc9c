using System;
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
