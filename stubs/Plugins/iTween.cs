// Stand-in for the iTween tweening kit (third-party): MoveTo to x/y/z or along a path over time,
// with the ease, loop and oncomplete keys the game passes. Written from the game's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInOutSine
	}

	public enum LoopType
	{
		loop
	}

	Hashtable args;
	Vector3[] points;
	float elapsed;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	/// <summary>Moves the object over "time" seconds (1 by default) to x/y/z, or along "path".</summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		target.AddComponent<iTween> ().args = args;
	}

	bool Local { get { return args.ContainsKey ("islocal") && (bool)args ["islocal"]; } }

	Vector3 Position {
		get { return Local ? transform.localPosition : transform.position; }
		set {
			if (Local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Update ()
	{
		if (points == null) {
			if (args.ContainsKey ("path")) {
				List<Vector3> path = new List<Vector3> ((Vector3[])args ["path"]);
				path.Insert (0, Position);
				points = path.ToArray ();
			} else {
				Vector3 from = Position, to = from;
				if (args.ContainsKey ("x"))
					to.x = Convert.ToSingle (args ["x"]);
				if (args.ContainsKey ("y"))
					to.y = Convert.ToSingle (args ["y"]);
				if (args.ContainsKey ("z"))
					to.z = Convert.ToSingle (args ["z"]);
				points = new[] { from, to };
			}
		}
		float duration = args.ContainsKey ("time") ? Convert.ToSingle (args ["time"]) : 1;
		elapsed += Time.deltaTime;
		float t = duration <= 0 ? 1 : Math.Min (1, elapsed / duration);
		if (args.ContainsKey ("easetype") && (EaseType)args ["easetype"] == EaseType.easeInOutSine)
			t = -0.5f * ((float)Math.Cos (Math.PI * t) - 1);
		Position = Along (t);
		if (elapsed < duration)
			return;
		if (args.ContainsKey ("looptype") && (LoopType)args ["looptype"] == LoopType.loop) {
			elapsed = 0;
			return;
		}
		Destroy (this);
		if (args.ContainsKey ("oncomplete")) {
			GameObject receiver = args.ContainsKey ("oncompletetarget") ? (GameObject)args ["oncompletetarget"] : gameObject;
			receiver.SendMessageUpwards ((string)args ["oncomplete"]);
		}
	}

	/// <summary>The point at fraction t of the way along points.</summary>
	Vector3 Along (float t)
	{
		float total = 0;
		for (int i = 1; i < points.Length; i++)
			total += Vector3.Distance (points [i - 1], points [i]);
		float left = t * total;
		for (int i = 1; i < points.Length; i++) {
			float leg = Vector3.Distance (points [i - 1], points [i]);
			if (left <= leg && leg > 0)
				return points [i - 1] + (points [i] - points [i - 1]) * (left / leg);
			left -= leg;
		}
		return points [points.Length - 1];
	}
}

/// <summary>Named path nodes, set in the scene; GetPath finds them by name.</summary>
public class iTweenPath : MonoBehaviour
{
	static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath> ();

	public string pathName = "";
	public Vector3[] nodes = new Vector3[0];

	void Awake ()
	{
		paths [pathName] = this;
	}

	public static Vector3[] GetPath (string requestedName)
	{
		iTweenPath path;
		return paths.TryGetValue (requestedName, out path) && path ? path.nodes : null;
	}
}
