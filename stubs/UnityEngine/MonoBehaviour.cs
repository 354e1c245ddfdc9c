// Stand-in for Unity's scripting types (UnityEngine.Behaviour, MonoBehaviour, coroutines and
// WaitForSeconds): plain C# written from the game's calls, not the engine's source.
using System.Collections;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }

		internal override Component CloneFor (GameObject go)
		{
			Behaviour b = (Behaviour)base.CloneFor (go);
			b.awoken = false;
			b.started = false;
			return b;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message)
		{
			Debug.Log (message);
		}

		/// <summary>Runs the named method (private ones too) as a coroutine, up to its first yield now.</summary>
		public Coroutine StartCoroutine (string methodName)
		{
			return Engine.StartCoroutine (this, methodName, null, false);
		}

		public Coroutine StartCoroutine (string methodName, object value)
		{
			return Engine.StartCoroutine (this, methodName, value, true);
		}

		/// <summary>Stops every coroutine of this script that was started under the name.</summary>
		public void StopCoroutine (string methodName)
		{
			Engine.StopCoroutines (this, methodName);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	/// <summary>Waits in scaled time, so it never ends while Time.timeScale is 0.</summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
