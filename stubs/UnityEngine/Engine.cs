// Stand-in for the Unity player loop. Host side: the example and the tests build a scene in code
// and drive frames, taps and keys through this class, as the engine and the player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Unscaled seconds per frame.</summary>
		public const float FrameStep = 0.02f;

		static readonly List<GameObject> roots = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static int? pendingLevel;
		static bool loading;

		internal static int frame;
		internal static double time, levelStart;
		internal static Vector3? pendingTap, tap;
		internal static KeyCode? pendingKey, key;

		/// <summary>Builds the scene for a level index; called by Load and by Application.LoadLevel.</summary>
		public static Action<int> SceneBuilder;

		/// <summary>Every Debug.Log line and every error, in order; errors start with "Error: ".</summary>
		public static readonly List<string> Log = new List<string> ();

		/// <summary>Whether log lines are also written to the console.</summary>
		public static bool EchoLog = true;

		public static bool HasQuit { get; internal set; }

		/// <summary>A fresh run: empty scene at level 0, time at zero, no saved data, no input.</summary>
		public static void Reset ()
		{
			ClearScene ();
			frame = 0;
			time = levelStart = 0;
			Time.timeScale = 1;
			pendingTap = tap = null;
			pendingKey = key = null;
			Input.mousePosition = Vector3.zero;
			pendingLevel = null;
			SceneBuilder = null;
			Log.Clear ();
			HasQuit = false;
			Application.loadedLevel = 0;
			Application.platform = RuntimePlatform.LinuxPlayer;
			AudioListener.volume = 1;
			PlayerPrefs.DeleteAll ();
			Handheld.vibrations = 0;
			AndroidJavaObject.calls.Clear ();
			Physics.contacts.Clear ();
			Random.Reset ();
		}

		/// <summary>Clears the scene and builds the level now, as starting the game on it would. As in a
		/// scene load, the objects wake once the builder has set all their fields.</summary>
		public static void Load (int level)
		{
			ClearScene ();
			Application.loadedLevel = level;
			levelStart = time;
			loading = true;
			try {
				if (SceneBuilder != null)
					SceneBuilder (level);
			} finally {
				loading = false;
			}
			foreach (GameObject root in roots.ToList ())
				Activated (root);
		}

		/// <summary>A prefab: an object kept out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab (string name)
		{
			GameObject go = new GameObject (name, false);
			go.asset = true;
			return go;
		}

		/// <summary>A tap at a screen point during the next frame.</summary>
		public static void Tap (Vector3 screenPoint)
		{
			pendingTap = screenPoint;
		}

		/// <summary>A key pressed and released during the next frame.</summary>
		public static void PressKey (KeyCode keyCode)
		{
			pendingKey = keyCode;
		}

		public static void Step (int frames = 1)
		{
			for (int i = 0; i < frames && !HasQuit; i++)
				Frame ();
		}

		/// <summary>Steps until the condition holds; false when it still fails after maxFrames.</summary>
		public static bool StepUntil (Func<bool> condition, int maxFrames = 5000)
		{
			for (int i = 0; i < maxFrames && !HasQuit; i++) {
				if (condition ())
					return true;
				Frame ();
			}
			return condition ();
		}

		/// <summary>
		/// Unlike Unity's player loop, a frame here has no FixedUpdate or LateUpdate pass. Physics
		/// is stepped once with the frame's delta instead of in fixed steps, and OnGUI is called
		/// once per script rather than once per GUI event.
		/// </summary>
		static void Frame ()
		{
			frame++;
			tap = pendingTap;
			key = pendingKey;
			pendingTap = null;
			pendingKey = null;
			if (tap != null)
				Input.mousePosition = tap.Value;
			// Every frame lasts exactly FrameStep scaled seconds, so game time advances
			// identically on every run; Unity's deltaTime follows the real frame time.
			Time.deltaTime = FrameStep * Time.timeScale;
			time += Time.deltaTime;

			StartNew ();
			if (Time.timeScale > 0)
				Physics.Simulate (Time.deltaTime);
			List<MonoBehaviour> scripts = StartNew ();
			foreach (MonoBehaviour b in scripts)
				if (Runs (b) && b.started)
					Call (b, "Update", null);
			foreach (Routine r in routines.ToList ())
				if (!r.handle.done && r.Due ())
					Advance (r);
			routines.RemoveAll (r => r.handle.done);
			foreach (MonoBehaviour b in scripts)
				if (Runs (b) && b.started)
					Call (b, "OnGUI", null);

			foreach (var d in pendingDestroys.Where (d => d.Value <= time + 1e-5).ToList ()) {
				pendingDestroys.Remove (d);
				DestroyNow (d.Key);
			}
			tap = null;
			key = null;
			if (pendingLevel.HasValue) {
				int level = pendingLevel.Value;
				pendingLevel = null;
				Load (level);
			}
		}

		/// <summary>Starts the scripts switched on since the last pass; returns every script of the scene.</summary>
		static List<MonoBehaviour> StartNew ()
		{
			List<MonoBehaviour> scripts = Scripts ().ToList ();
			foreach (MonoBehaviour b in scripts)
				if (Runs (b) && !b.started) {
					b.started = true;
					Call (b, "Start", null);
				}
			return scripts;
		}

		static bool Runs (Behaviour b)
		{
			return b && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void RequestLoad (int level)
		{
			pendingLevel = level;
		}

		static void ClearScene ()
		{
			// Unity also calls OnDestroy on every script of an unloaded scene; here scripts get
			// only OnDisable, and objects are just marked destroyed.
			foreach (MonoBehaviour b in Scripts ().ToList ())
				if (Runs (b) && b.awoken)
					Call (b, "OnDisable", null);
			foreach (GameObject go in SceneObjects ().ToList ()) {
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			roots.Clear ();
			routines.Clear ();
			pendingDestroys.Clear ();
			Physics.contacts.Clear ();
		}

		internal static void AddRoot (GameObject go)
		{
			if (!go.asset && !roots.Contains (go))
				roots.Add (go);
		}

		internal static void RemoveRoot (GameObject go)
		{
			roots.Remove (go);
		}

		/// <summary>Every object in the scene, parents before children, in creation order.</summary>
		internal static IEnumerable<GameObject> SceneObjects ()
		{
			foreach (GameObject root in roots.ToList ())
				foreach (GameObject go in Tree (root))
					yield return go;
		}

		internal static IEnumerable<GameObject> Tree (GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToList ())
				foreach (GameObject g in Tree (child.gameObject))
					yield return g;
		}

		static IEnumerable<MonoBehaviour> Scripts ()
		{
			return SceneObjects ().SelectMany (go => go.components.OfType<MonoBehaviour> ());
		}

		internal static void Awake (Component c)
		{
			if (c is MonoBehaviour b && !b.awoken && !loading) {
				b.awoken = true;
				Call (b, "Awake", null);
				if (b.enabled)
					Call (b, "OnEnable", null);
			}
		}

		internal static void Activated (GameObject go)
		{
			foreach (GameObject g in Tree (go))
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToList ())
						Awake (c);
		}

		internal static void Deactivated (GameObject go)
		{
			foreach (Routine r in routines)
				if (!r.owner.gameObject.activeInHierarchy)
					r.handle.done = true;
			Disabled (go);
		}

		/// <summary>OnDisable for the running scripts of an object that has just gone inactive, and of its active children.</summary>
		static void Disabled (GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
				if (b.enabled && b.awoken)
					Call (b, "OnDisable", null);
			foreach (Transform child in go.transform.children.ToList ())
				if (child.gameObject.activeSelf)
					Disabled (child.gameObject);
		}

		static MethodInfo Find (Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue (key, out m))
				return m;
			for (Type t = type; m == null && t != null && t != typeof (MonoBehaviour); t = t.BaseType)
				m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (x => x.Name == name && x.GetParameters ().Length <= 1);
			methods [key] = m;
			return m;
		}

		/// <summary>Calls a message if the script has it; an exception is logged and the frame goes on.</summary>
		internal static bool Call (MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Find (b.GetType (), name);
			if (m == null)
				return false;
			object result = Invoke (b, m, arg);
			if (result is IEnumerator e)
				Run (b, name, e);
			return true;
		}

		static object Invoke (MonoBehaviour b, MethodInfo m, object arg)
		{
			try {
				return m.Invoke (b, m.GetParameters ().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Exception inner = e.InnerException ?? e;
				Debug.LogError (inner.GetType ().Name + ": " + inner.Message + " (" + b.GetType ().Name + "." + m.Name + ")\n" + inner.StackTrace);
				return null;
			}
		}

		/// <summary>Sends a message to every script on an active object, enabled or not.</summary>
		internal static bool SendMessage (GameObject go, string name, object arg, bool requireReceiver)
		{
			bool received = false;
			if (go.activeInHierarchy)
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
					if (b)
						received |= Call (b, name, arg);
			if (requireReceiver && !received)
				Debug.LogError ("SendMessage " + name + " has no receiver!");
			return received;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour b, string name, object arg, bool withArg)
		{
			if (!b.gameObject.activeInHierarchy) {
				Debug.LogError ("Coroutine '" + name + "' couldn't be started because the the game object '" + b.name + "' is inactive!");
				return null;
			}
			MethodInfo m = Find (b.GetType (), name);
			if (m == null || !typeof (IEnumerator).IsAssignableFrom (m.ReturnType) || (m.GetParameters ().Length == 1) != withArg) {
				Debug.LogError ("Coroutine '" + name + "' couldn't be started!");
				return null;
			}
			IEnumerator e = Invoke (b, m, arg) as IEnumerator;
			return e == null ? null : Run (b, name, e);
		}

		static Coroutine Run (MonoBehaviour b, string name, IEnumerator e)
		{
			Routine r = new Routine { owner = b, name = name, body = e };
			routines.Add (r);
			Advance (r);
			return r.handle;
		}

		internal static void StopCoroutines (MonoBehaviour b, string name)
		{
			foreach (Routine r in routines)
				if (r.owner == b && r.name == name)
					r.handle.done = true;
		}

		static void Advance (Routine r)
		{
			bool more;
			try {
				more = r.body.MoveNext ();
			} catch (Exception e) {
				Debug.LogError (e.GetType ().Name + ": " + e.Message + " (coroutine " + r.owner.GetType ().Name + "." + r.name + ")\n" + e.StackTrace);
				more = false;
			}
			if (!more) {
				r.handle.done = true;
				return;
			}
			object current = r.body.Current;
			r.frame = frame;
			// Only WaitForSeconds, a Coroutine or a nested IEnumerator are waited on. Any other
			// yielded value, WaitForEndOfFrame included, resumes on the next frame after Update,
			// whereas Unity resumes WaitForEndOfFrame at the end of the same frame.
			r.until = current is WaitForSeconds w ? time + w.seconds : 0;
			r.waitOn = current as Coroutine;
			if (current is IEnumerator nested)
				r.waitOn = Run (r.owner, r.name, nested);
		}

		sealed class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public Coroutine handle = new Coroutine ();
			public int frame;
			public double until;
			public Coroutine waitOn;

			public bool Due ()
			{
				if (!owner || !owner.gameObject.activeInHierarchy) {
					handle.done = true;
					return false;
				}
				return frame < Engine.frame && time >= until - 1e-5 && (waitOn == null || waitOn.done);
			}
		}

		internal static void ScheduleDestroy (Object obj, float t)
		{
			pendingDestroys.Add (new KeyValuePair<Object, double> (obj, time + t));
		}

		/// <summary>
		/// Unity sends OnDisable and OnDestroy to the scripts of a destroyed object or component;
		/// here they are only marked destroyed and dropped from the scene, with no message.
		/// </summary>
		static void DestroyNow (Object obj)
		{
			if (!obj)
				return;
			if (obj is GameObject go) {
				Transform parent = go.transform.parent;
				if (parent != null)
					parent.children.Remove (go.transform);
				roots.Remove (go);
				foreach (GameObject g in Tree (go).ToList ()) {
					g.destroyed = true;
					foreach (Component c in g.components)
						c.destroyed = true;
				}
			} else if (obj is Component c && !(c is Transform)) {
				c.gameObject.components.Remove (c);
				c.destroyed = true;
			} else
				obj.destroyed = true;
			foreach (Routine r in routines)
				if (!r.owner)
					r.handle.done = true;
		}

		/// <summary>Copies an object with its children and components, as Instantiate does.</summary>
		internal static GameObject Clone (GameObject source, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object> ();
			GameObject clone = CloneTree (source, map);
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Object copy in map.Values)
				if (copy is Component c && !(c is Transform))
					Remap (c, map);
			roots.Add (clone);
			Activated (clone);
			return clone;
		}

		static GameObject CloneTree (GameObject source, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject (source.name, false);
			go.tag = source.tag;
			if (!source.activeSelf)
				go.SetActive (false);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			map [source] = go;
			map [source.transform] = go.transform;
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed) {
					Component copy = c.CloneFor (go);
					go.components.Add (copy);
					map [c] = copy;
				}
			foreach (Transform child in source.transform.children) {
				GameObject childCopy = CloneTree (child.gameObject, map);
				go.transform.children.Add (childCopy.transform);
				childCopy.transform.SetParentRaw (go.transform);
			}
			return go;
		}

		/// <summary>References to objects inside the copied tree point at their copies, as in Unity.</summary>
		static void Remap (Component c, Dictionary<Object, Object> map)
		{
			// Only fields holding an Object or an array of Objects are remapped; a List of
			// references keeps pointing into the source tree, unlike Unity, which remaps
			// serialized lists too.
			for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue (c);
					Object copy;
					if (value is Object o && map.TryGetValue (o, out copy))
						f.SetValue (c, copy);
					else if (value is Object[] array && typeof (Object).IsAssignableFrom (f.FieldType.GetElementType ())) {
						Array remapped = Array.CreateInstance (f.FieldType.GetElementType (), array.Length);
						for (int i = 0; i < array.Length; i++)
							remapped.SetValue (array [i] != null && map.TryGetValue (array [i], out copy) ? copy : array [i], i);
						f.SetValue (c, remapped);
					}
				}
		}

		internal static void Write (string line)
		{
			Log.Add (line);
			if (EchoLog)
				Console.WriteLine (line);
		}
	}
}
