// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Transform):
// plain C# written from the game's calls, not the engine's source.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>A destroyed object is false and equal to null, as in Unity.</summary>
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Object o ? this == o : other == null && !this;
		}

		public override int GetHashCode ()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this);
		}

		public override string ToString ()
		{
			return name + " (" + GetType ().Name + ")";
		}

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0);
		}

		/// <summary>Takes effect at the end of the frame in which t scaled seconds have passed.</summary>
		public static void Destroy (Object obj, float t)
		{
			if (obj)
				Engine.ScheduleDestroy (obj, t);
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
				throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject clone = Engine.Clone (source, position, rotation);
			if (original is GameObject)
				return (T)(Object)clone;
			int index = source.components.IndexOf ((Component)(Object)original);
			return (T)(Object)clone.components [index];
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType (c))
							return c;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		internal bool asset;
		string objectTag = "Untagged";
		readonly Transform ownTransform;

		public GameObject (string name) : this (name, true)
		{
		}

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			ownTransform = new Transform ();
			ownTransform.Attach (this);
			components.Add (ownTransform);
			if (inScene)
				Engine.AddRoot (this);
		}

		public Transform transform { get { return ownTransform; } }

		public GameObject gameObject { get { return this; } }

		public string tag { get { return objectTag; } set { objectTag = value; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get {
				if (destroyed || !active)
					return false;
				Transform p = ownTransform.parent;
				return p != null ? p.gameObject.activeInHierarchy : !asset;
			}
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			bool now = activeInHierarchy;
			if (!was && now)
				Engine.Activated (this);
			else if (was && !now)
				Engine.Deactivated (this);
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed)
					return t;
			return default (T);
		}

		public T GetComponentInChildren<T> ()
		{
			if (!activeInHierarchy)
				return default (T);
			T own = GetComponent<T> ();
			if (own != null)
				return own;
			foreach (Transform child in ownTransform.children) {
				T found = child.gameObject.GetComponentInChildren<T> ();
				if (found != null)
					return found;
			}
			return default (T);
		}

		public T GetComponentInParent<T> ()
		{
			for (Transform t = ownTransform; t != null; t = t.parent)
				if (t.gameObject.activeInHierarchy) {
					T found = t.gameObject.GetComponent<T> ();
					if (found != null)
						return found;
				}
			return default (T);
		}

		public T AddComponent<T> () where T : Component
		{
			T c = (T)Activator.CreateInstance (typeof (T), true);
			c.Attach (this);
			components.Add (c);
			if (activeInHierarchy)
				Engine.Awake (c);
			return c;
		}

		public void SendMessageUpwards (string methodName)
		{
			SendMessageUpwards (methodName, null);
		}

		/// <summary>Calls the method on every script of this object and its parents; logs an error when none has it.</summary>
		public void SendMessageUpwards (string methodName, object value)
		{
			bool received = false;
			for (Transform t = ownTransform; t != null; t = t.parent)
				received |= Engine.SendMessage (t.gameObject, methodName, value, false);
			if (!received)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>By name among active objects, or by a "parent/child" path.</summary>
		public static GameObject Find (string name)
		{
			string[] path = name.Trim ('/').Split ('/');
			foreach (GameObject go in Engine.SceneObjects ()) {
				if (!go.activeInHierarchy || go.name != path [0])
					continue;
				Transform t = go.transform;
				for (int i = 1; i < path.Length && t != null; i++)
					t = t.children.FirstOrDefault (c => c.name == path [i] && c.gameObject.activeInHierarchy);
				if (t != null)
					return t.gameObject;
			}
			return null;
		}

		public static GameObject FindWithTag (string tag)
		{
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindWithTag (tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			// No list of defined tags exists here, so an unknown tag yields an empty array or
			// null, where Unity throws a UnityException for a tag that is not defined.
			return Engine.SceneObjects ().Where (go => go.activeInHierarchy && go.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		GameObject owner;

		internal void Attach (GameObject go)
		{
			owner = go;
		}

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public T GetComponent<T> ()
		{
			return owner.GetComponent<T> ();
		}

		public T GetComponentInParent<T> ()
		{
			return owner.GetComponentInParent<T> ();
		}

		/// <summary>A copy for a cloned object; engine components copy their own state here.</summary>
		internal virtual Component CloneFor (GameObject go)
		{
			Component c = (Component)MemberwiseClone ();
			c.Attach (go);
			return c;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		Vector3 local;
		Quaternion localRot = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		internal Transform ()
		{
		}

		/// <summary>Host side: builds the hierarchy as the scene file would; the world position stays.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				Quaternion worldRot = rotation;
				bool was = gameObject.activeInHierarchy;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				else
					Engine.RemoveRoot (gameObject);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				else
					Engine.AddRoot (gameObject);
				position = world;
				rotation = worldRot;
				if (!was && gameObject.activeInHierarchy)
					Engine.Activated (gameObject);
				else if (was && !gameObject.activeInHierarchy)
					Engine.Deactivated (gameObject);
			}
		}

		internal void SetParentRaw (Transform p)
		{
			parentTransform = p;
		}

		public Vector3 localPosition { get { return local; } set { local = value; } }

		internal Quaternion localRotation { get { return localRot; } set { localRot = value; } }

		public Vector3 position {
			// Parent scale is left out. localScale is stored but never applied, so a child of a
			// scaled parent sits at a different world point than in Unity, where the world
			// position includes every parent's scale.
			get { return parentTransform == null ? local : parentTransform.position + parentTransform.rotation * local; }
			set { local = parentTransform == null ? value : parentTransform.rotation.Inverse () * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRot = parentTransform == null ? value : parentTransform.rotation.Inverse () * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		internal Vector3 right { get { return rotation * Vector3.right; } }

		internal Vector3 up { get { return rotation * Vector3.up; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			if (index < 0 || index >= children.Count)
				throw new UnityException ("Transform child out of bounds");
			return children [index];
		}

		public void LookAt (Transform target)
		{
			LookAt (target.position);
		}

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 0)
				rotation = Quaternion.LookRotation (d);
		}

		/// <summary>Moves in the object's own axes.</summary>
		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		/// <summary>Turns about the object's own axes by Euler angles in degrees.</summary>
		public void Rotate (Vector3 eulerAngles)
		{
			Rotate (eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRot = localRot * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}

		internal override Component CloneFor (GameObject go)
		{
			throw new InvalidOperationException ("a Transform is copied with its object");
		}
	}

	public class UnityException : Exception
	{
		public UnityException (string message) : base (message)
		{
		}
	}
}
