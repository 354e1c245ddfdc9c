// Stand-in for Unity's built-in components (Animation, AudioSource, Renderer, TextMesh, Camera):
// they keep the state the game sets and reads; nothing is drawn or heard.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AnimationState
	{
		public float speed = 1;
	}

	/// <summary>Remembers the clip last played or cross-faded; with no clip data a clip plays until stopped.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;

		/// <summary>Host side: the clip last played or cross-faded, null when stopped.</summary>
		public string current { get { return playing; } }

		public bool isPlaying { get { return playing != null; } }

		public AnimationState this [string name] {
			get {
				AnimationState s;
				if (!states.TryGetValue (name, out s))
					states [name] = s = new AnimationState ();
				return s;
			}
		}

		public bool Play ()
		{
			playing = playing ?? "";
			return true;
		}

		public bool Play (string animation)
		{
			playing = animation;
			return true;
		}

		public void CrossFade (string animation)
		{
			playing = animation;
		}

		public void CrossFade (string animation, float fadeLength)
		{
			playing = animation;
		}

		public void Stop (string name)
		{
			if (playing == name)
				playing = null;
		}

		internal override Component CloneFor (GameObject go)
		{
			Animation a = (Animation)base.CloneFor (go);
			a.states = states.ToDictionary (s => s.Key, s => new AnimationState { speed = s.Value.speed });
			return a;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
	}

	/// <summary>Keeps the clip, whether it plays, and the one-shots played; no sound is made. As in Unity,
	/// a disabled source or one on an inactive object plays nothing.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		bool playing;

		/// <summary>Host side: every clip given to PlayOneShot, in order.</summary>
		public List<AudioClip> oneShots = new List<AudioClip> ();

		public bool isPlaying { get { return playing; } }

		bool Playable { get { return enabled && gameObject.activeInHierarchy; } }

		public void Play ()
		{
			if (Playable)
				playing = true;
		}

		public void Stop ()
		{
			playing = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			if (Playable)
				oneShots.Add (clip);
		}

		internal override Component CloneFor (GameObject go)
		{
			AudioSource a = (AudioSource)base.CloneFor (go);
			a.oneShots = new List<AudioClip> ();
			return a;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main {
			get {
				return GameObject.FindGameObjectsWithTag ("MainCamera").Select (go => go.GetComponent<Camera> ())
					.FirstOrDefault (c => c != null && c.enabled);
			}
		}

		/// <summary>A plain mapping: from the camera's position offset by the screen point, along its forward.</summary>
		public Ray ScreenPointToRay (Vector3 position)
		{
			Vector3 origin = transform.position + transform.right * position.x + transform.up * position.y;
			return new Ray (origin, transform.forward);
		}
	}
}
