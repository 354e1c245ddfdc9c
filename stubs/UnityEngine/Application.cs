// Stand-in for Unity's static services (Application, Time, Input, PlayerPrefs, Debug, Handheld)
// and the Android bridge (AndroidJavaClass/AndroidJavaObject), which records its calls: there is
// no device.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public enum KeyCode
	{
		Return,
		Escape
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>A desktop value unless the host sets Android.</summary>
		public static RuntimePlatform platform { get; set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index)
		{
			Engine.RequestLoad (index);
		}

		/// <summary>Ends the run: the frame loop stops.</summary>
		public static void Quit ()
		{
			Engine.HasQuit = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }

		public static float time { get { return (float)Engine.time; } }

		public static float timeSinceLevelLoad { get { return (float)(Engine.time - Engine.levelStart); } }

		public static int frameCount { get { return Engine.frame; } }
	}

	public static class Input
	{
		/// <summary>The last tap's screen point.</summary>
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && Engine.tap != null;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.key == key;
		}

		public static bool GetKeyDown (string name)
		{
			return Engine.key.HasValue && Engine.key.Value.ToString ().ToLowerInvariant () == name;
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return Engine.key == key;
		}
	}

	/// <summary>Saved data, in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Write (message == null ? "Null" : message.ToString ());
		}

		public static void LogError (object message)
		{
			Engine.Write ("Error: " + message);
		}

		/// <summary>Nothing is drawn: there is no renderer.</summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public static class Handheld
	{
		/// <summary>Host side: how many times the device was asked to vibrate.</summary>
		public static int vibrations;

		public static void Vibrate ()
		{
			vibrations++;
		}
	}

	public class AndroidJavaObject
	{
		/// <summary>Host side: every call made through the bridge, as "class.method".</summary>
		public static readonly List<string> calls = new List<string> ();

		protected readonly string className;

		internal AndroidJavaObject (string className)
		{
			this.className = className;
		}

		public void Call (string methodName, params object[] args)
		{
			calls.Add (className + "." + methodName);
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			calls.Add (className + "." + methodName);
			if (typeof (T) == typeof (AndroidJavaObject))
				return (T)(object)new AndroidJavaObject (className);
			return default (T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The game only names this namespace.</summary>
	internal static class SceneManager
	{
	}
}
