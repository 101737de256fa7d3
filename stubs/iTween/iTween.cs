// Stands in for the iTween plug-in: each call adds a tween to its object that moves, turns or fades it, with linear easing, and sends its callbacks.
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutQuad, easeOutQuad, easeInOutSine, easeOutSine, easeOutExpo, easeOutBack, easeInBack, easeOutBounce }

	private string kind;
	private Hashtable args;
	private Vector3[] points;
	private float waited, elapsed;
	private bool isRunning, isPaused;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", args); }
	public static void RotateBy (GameObject target, Hashtable args) { Launch (target, "rotateby", args); }
	public static void FadeTo (GameObject target, float alpha, float time) { FadeTo (target, Hash ("alpha", alpha, "time", time)); }
	public static void FadeTo (GameObject target, Hashtable args) { Launch (target, "fade", args); }

	public static void ColorTo (GameObject target, Hashtable args)
	{
		// Only the alpha from the "a" key is tweened here, unlike iTween, whose ColorTo tweens the
		// whole color.
		args ["alpha"] = args ["a"];
		Launch (target, "fade", args);
	}

	public static void Pause (GameObject target, bool includechildren)
	{
		foreach (GameObject g in includechildren ? Engine.Tree (target) : new[] { target }) {
			foreach (iTween tween in g.components.OfType<iTween> ()) {
				tween.isPaused = true;
			}
		}
	}

	public static void Resume ()
	{
		foreach (iTween tween in FindObjectsOfType<iTween> ()) {
			tween.isPaused = false;
		}
	}

	/// <summary>
	/// Sums straight segments in this stub, and At walks the same straight lines, unlike iTween,
	/// whose paths and path lengths follow a curve through the points.
	/// </summary>
	public static float PathLength (Vector3[] path)
	{
		float length = 0;
		for (int i = 1; i < path.Length; i++) {
			length += Vector3.Distance (path [i - 1], path [i]);
		}
		return length;
	}

	private static void Launch (GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
	}

	private float Number (string key, float fallback) { return args.Contains (key) ? System.Convert.ToSingle (args [key]) : fallback; }

	private bool IsLocal { get { return args ["islocal"] is bool && (bool)args ["islocal"]; } }

	// Waits out the delay, starts (a newer tween of the same kind replaces a running one), then moves the value to its goal.
	private void Update ()
	{
		if (isPaused || kind == null) {
			return;
		}
		if (!isRunning) {
			waited += Time.deltaTime;
			if (waited < Number ("delay", 0) - 1e-4f) {
				return;
			}
			foreach (iTween other in gameObject.components.OfType<iTween> ().Where (t => t != this && t.isRunning && t.kind == kind)) {
				other.kind = null;
				Destroy (other);
			}
			isRunning = true;
			points = Begin ();
			Callback ("onstart");
		}
		elapsed += Time.deltaTime;
		// Only time is read here, unlike iTween, which also takes a "speed" key in its place.
		float time = Number ("time", 1);
		bool done = elapsed >= time - 1e-4f;
		Apply (done ? points [points.Length - 1] : At (elapsed / time));
		if (done) {
			kind = null;
			Destroy (this);
			Callback ("oncomplete");
		}
	}

	// The points the value passes through, from where it is now to its goal.
	private Vector3[] Begin ()
	{
		Vector3 from = kind == "fade" ? new Vector3 (Alpha (), 0, 0) : kind == "move" ? (IsLocal ? transform.localPosition : transform.position) : transform.localEulerAngles;
		Vector3 to = from;
		string goal = kind == "move" ? "position" : "rotation";
		if (kind == "move" && args ["path"] is Vector3[]) {
			return new[] { from }.Concat ((Vector3[])args ["path"]).ToArray ();
		} else if (kind == "fade") {
			to.x = Number ("alpha", 0);
		} else if (kind == "rotateby") {
			to = from + new Vector3 (Number ("x", 0), Number ("y", 0), Number ("z", 0)) * 360;
		} else {
			to = args [goal] is Vector3 ? (Vector3)args [goal] : from;
			to.x = Number ("x", to.x);
			// A "z" key is not read here, unlike iTween, which takes it as the goal's z.
			to.y = Number ("y", to.y);
		}
		return new[] { from, to };
	}

	// The point at fraction t of the way along the points.
	private Vector3 At (float t)
	{
		float left = t * PathLength (points);
		for (int i = 1; i < points.Length; i++) {
			float step = Vector3.Distance (points [i - 1], points [i]);
			if (left <= step && step > 0) {
				return points [i - 1] + (points [i] - points [i - 1]) * (left / step);
			}
			left -= step;
		}
		return points [points.Length - 1];
	}

	private void Apply (Vector3 value)
	{
		if (kind == "move") {
			Vector3 way = value - (IsLocal ? transform.localPosition : transform.position);
			if (args ["orienttopath"] is bool && (bool)args ["orienttopath"] && (way.x != 0 || way.z != 0)) {
				transform.localEulerAngles.y = (float)(System.Math.Atan2 (way.x, way.z) * 180 / System.Math.PI);
			}
			if (IsLocal) {
				transform.localPosition = value;
			} else {
				transform.position = value;
			}
		} else if (kind == "fade") {
			if (guiTexture) {
				guiTexture.color.a = value.x;
			}
			if (guiText) {
				guiText.color.a = value.x;
			}
		} else {
			transform.localEulerAngles = value;
		}
	}

	private float Alpha () { return guiTexture ? guiTexture.color.a : guiText ? guiText.color.a : 0; }

	// Goes to the named target, else to the tweened object.
	private void Callback (string key)
	{
		if (args [key] is string) {
			Engine.SendMessage (args [key + "target"] as GameObject ?? gameObject, (string)args [key]);
		}
	}
}
