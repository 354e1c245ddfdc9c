// Stand-in for Unity's physics (colliders as axis-aligned boxes, rigidbodies, raycasts and the
// collision and trigger messages): plain C# written from the game's calls, not the engine's source.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		/// <summary>
		/// Every collider is an axis-aligned box centred on the transform position, with rotation
		/// and scale ignored, unlike Unity, where a collider turns and scales with its transform.
		/// </summary>
		internal Vector3 Center { get { return transform.position; } }

		/// <summary>
		/// Colliders other than BoxCollider, CharacterController included, count as a unit cube
		/// here; in Unity a CharacterController is a capsule sized by its height and radius.
		/// </summary>
		internal virtual Vector3 Size { get { return Vector3.one; } }

		internal bool Live { get { return this && enabled && gameObject.activeInHierarchy; } }

		internal bool Moves { get { return this is CharacterController || GetComponentInParent<Rigidbody> () != null; } }

		internal bool Dynamic {
			get {
				Rigidbody body = GetComponentInParent<Rigidbody> ();
				return body != null && !body.isKinematic;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override Vector3 Size { get { return size; } }
	}

	public class CharacterController : Collider
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public class ControllerColliderHit
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public static class Physics
	{
		/// <summary>Pairs of colliders whose boxes overlapped at the last step.</summary>
		internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)> ();

		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			return Raycast (ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		/// <summary>The nearest enabled collider along the ray; one that holds the origin is not hit.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			bool found = false;
			foreach (Collider c in Colliders ()) {
				float d;
				if (Intersect (origin, dir, c, out d) && d <= best) {
					best = d;
					found = true;
					hitInfo = new RaycastHit { collider = c, point = origin + dir * d };
				}
			}
			return found;
		}

		static IEnumerable<Collider> Colliders ()
		{
			return Engine.SceneObjects ().SelectMany (go => go.components.OfType<Collider> ()).Where (c => c.Live);
		}

		static bool Intersect (Vector3 o, Vector3 d, Collider c, out float distance)
		{
			Vector3 center = c.Center, half = c.Size * 0.5f;
			float[] org = { o.x, o.y, o.z }, dir = { d.x, d.y, d.z };
			float[] min = { center.x - Math.Abs (half.x), center.y - Math.Abs (half.y), center.z - Math.Abs (half.z) };
			float[] max = { center.x + Math.Abs (half.x), center.y + Math.Abs (half.y), center.z + Math.Abs (half.z) };
			float near = 0, far = float.PositiveInfinity;
			bool inside = true;
			for (int i = 0; i < 3; i++) {
				inside &= org [i] > min [i] && org [i] < max [i];
				if (Math.Abs (dir [i]) < 1e-8f) {
					if (org [i] < min [i] || org [i] > max [i]) {
						distance = 0;
						return false;
					}
					continue;
				}
				float t1 = (min [i] - org [i]) / dir [i], t2 = (max [i] - org [i]) / dir [i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			distance = near;
			return !inside && near <= far;
		}

		static bool Overlap (Collider a, Collider b)
		{
			Vector3 ca = a.Center, cb = b.Center, ha = a.Size * 0.5f, hb = b.Size * 0.5f;
			return Math.Abs (ca.x - cb.x) <= Math.Abs (ha.x) + Math.Abs (hb.x)
				&& Math.Abs (ca.y - cb.y) <= Math.Abs (ha.y) + Math.Abs (hb.y)
				&& Math.Abs (ca.z - cb.z) <= Math.Abs (ha.z) + Math.Abs (hb.z);
		}

		/// <summary>Moves rigidbodies by their velocity, then sends the enter and exit messages.</summary>
		internal static void Simulate (float deltaTime)
		{
			foreach (GameObject go in Engine.SceneObjects ().ToList ()) {
				Rigidbody body = go.GetComponent<Rigidbody> ();
				// Velocity is applied alone, with no gravity and no push-back from colliders,
				// whereas a Unity Rigidbody falls under gravity by default and is stopped by solid
				// colliders.
				if (body != null && !body.isKinematic && go.activeInHierarchy)
					go.transform.position = go.transform.position + body.velocity * deltaTime;
			}
			List<Collider> live = Colliders ().ToList ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++) {
					Collider a = live [i], b = live [j];
					if (a.gameObject != b.gameObject && Meets (a, b) && Overlap (a, b))
						now.Add ((a, b));
				}
			foreach (var pair in now.Where (p => !contacts.Contains (p)).ToList ())
				Contact (pair.Item1, pair.Item2, true);
			foreach (var pair in contacts.Where (p => !now.Contains (p)).ToList ())
				if (pair.Item1.Live && pair.Item2.Live)
					Contact (pair.Item1, pair.Item2, false);
			contacts.Clear ();
			contacts.UnionWith (now);
		}

		/// <summary>Triggers and character controllers meet anything that moves; solid colliders need a
		/// non-kinematic Rigidbody on one side, as in Unity.</summary>
		static bool Meets (Collider a, Collider b)
		{
			if (a.isTrigger || b.isTrigger || a is CharacterController || b is CharacterController)
				return a.Moves || b.Moves;
			return a.Dynamic || b.Dynamic;
		}

		static void Contact (Collider a, Collider b, bool enter)
		{
			if (a.isTrigger || b.isTrigger) {
				Engine.SendMessage (a.gameObject, enter ? "OnTriggerEnter" : "OnTriggerExit", b, false);
				Engine.SendMessage (b.gameObject, enter ? "OnTriggerEnter" : "OnTriggerExit", a, false);
			} else if (a is CharacterController || b is CharacterController) {
				if (!enter)
					return;
				// OnControllerColliderHit goes out only when a contact begins; Unity sends it
				// during CharacterController.Move whenever the move touches a collider.
				if (a is CharacterController)
					Engine.SendMessage (a.gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = b }, false);
				if (b is CharacterController)
					Engine.SendMessage (b.gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = a }, false);
			} else {
				Engine.SendMessage (a.gameObject, enter ? "OnCollisionEnter" : "OnCollisionExit", new Collision { collider = b }, false);
				Engine.SendMessage (b.gameObject, enter ? "OnCollisionEnter" : "OnCollisionExit", new Collision { collider = a }, false);
			}
		}
	}
}
