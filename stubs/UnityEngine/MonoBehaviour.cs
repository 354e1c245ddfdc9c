// Stand-in for Unity's scripting types (UnityEngine.Behaviour, MonoBehaviour, coroutines and
// WaitForSeconds): plain C# written from the game's calls, not the engine's source.
using System.Collections;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		/// <summary>A woken script on an active object gets OnEnable or OnDisable when this changes.</summary>
		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (awoken && gameObject.activeInHierarchy)
					Engine.Call ((MonoBehaviour)this, value ? "OnEnable" : "OnDisable", null);
			}
		}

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

	public sealed class Coroutine
	{
		internal bool done;
	}

	/// <summary>Waits in scaled time, so it never ends while Time.timeScale is 0.</summary>
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
