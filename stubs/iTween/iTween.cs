// Stand-in for the iTween tweening kit, written from the game's calls: MoveTo, ScaleTo and RotateTo
// change the transform over game time (time or speed, delay, islocal, loop or pingPong) and then send
// oncomplete. Each running tween is an iTween component on its object. Easing is linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutQuad, easeInOutQuad, easeInOutCubic, easeInOutSine, easeInBounce, easeOutElastic }

	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate }

	Kind kind;
	Hashtable args;
	Vector3 from, to;
	float duration, waited, elapsed;
	bool begun, paused, done, backward;

	/// <summary>Key/value pairs; keys are read without regard to case.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int k = 0; k + 1 < args.Length; k += 2) table [args [k].ToString ().ToLowerInvariant ()] = args [k + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, Kind.Move, args);
	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, Kind.Scale, args);
	public static void RotateTo (GameObject target, Hashtable args) => Launch (target, Kind.Rotate, args);

	public static void Pause (GameObject target) => Each (target, t => t.paused = true);
	public static void Resume (GameObject target) => Each (target, t => t.paused = false);

	public static void Stop (GameObject target) => Each (target, t => {
		t.done = true;
		Destroy (t);
	});

	static void Each (GameObject target, Action<iTween> act)
	{
		foreach (iTween t in target.components.OfType<iTween> ().Where (t => !t.done && !t.destroyed).ToList ()) act (t);
	}

	/// <summary>An identical tween already running is kept and the new one dropped; a different
	/// tween of the same kind replaces the running one.</summary>
	static void Launch (GameObject target, Kind kind, Hashtable args)
	{
		foreach (iTween t in target.components.OfType<iTween> ().Where (t => t.kind == kind && !t.done && !t.destroyed).ToList ()) {
			if (Same (t.args, args)) return;
			t.done = true;
			Destroy (t);
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		if (Number (args, "delay", 0) <= 0 && !args.ContainsKey ("speed") && Number (args, "time", 1) <= 0) {
			tween.Begin ();
			tween.Advance (0);
		}
	}

	static bool Same (Hashtable a, Hashtable b) =>
		a.Count == b.Count && a.Keys.Cast<object> ().All (k => b.ContainsKey (k) && Equals (a [k], b [k]));

	static float Number (Hashtable args, string key, float fallback) => args.ContainsKey (key) ? Convert.ToSingle (args [key]) : fallback;

	bool IsLocal => args ["islocal"] is bool local && local;

	Vector3 Current {
		get {
			switch (kind) {
			case Kind.Move:
				return IsLocal ? transform.localPosition : transform.position;
			case Kind.Scale:
				return transform.localScale;
			default:
				return IsLocal ? transform.localEulerAngles : transform.eulerAngles;
			}
		}
		set {
			switch (kind) {
			case Kind.Move:
				if (IsLocal) transform.localPosition = value;
				else transform.position = value;
				break;
			case Kind.Scale:
				transform.localScale = value;
				break;
			default:
				if (IsLocal) transform.localEulerAngles = value;
				else transform.eulerAngles = value;
				break;
			}
		}
	}

	/// <summary>Takes the start value once the delay is over; the end value (position, or x/y/z)
	/// keeps the axes that the call leaves out.</summary>
	void Begin ()
	{
		begun = true;
		from = Current;
		to = args ["position"] is Vector3 p ? p : new Vector3 (Number (args, "x", from.x), Number (args, "y", from.y), Number (args, "z", from.z));
		if (kind == Kind.Rotate)
			to = new Vector3 (Clerp (from.x, to.x), Clerp (from.y, to.y), Clerp (from.z, to.z));
		duration = args.ContainsKey ("speed") ? Vector3.Distance (from, to) / Number (args, "speed", 1) : Number (args, "time", 1);
	}

	/// <summary>An end more than half a turn away is brought one turn nearer, so a far end (1080)
	/// still turns the object, by all but one turn.</summary>
	static float Clerp (float start, float end) =>
		end - start > 180 ? end - 360 : end - start < -180 ? end + 360 : end;

	void Update ()
	{
		if (done || paused) return;
		if (!begun) {
			waited += Time.deltaTime;
			if (waited < Number (args, "delay", 0)) return;
			Begin ();
		}
		Advance (Time.deltaTime);
	}

	void Advance (float dt)
	{
		elapsed += dt;
		float t = duration <= 0 ? 1 : Mathf.Clamp01 (elapsed / duration);
		Current = Vector3.Lerp (from, to, backward ? 1 - t : t);
		if (t < 1) return;
		LoopType loop = args ["looptype"] is LoopType l ? l : LoopType.none;
		if (loop != LoopType.none && duration > 0) {
			elapsed = 0;
			backward = loop == LoopType.pingPong && !backward;
			return;
		}
		done = true;
		Destroy (this);
		if (args ["oncomplete"] is string message) (args ["oncompletetarget"] as GameObject ?? gameObject).SendMessage (message);
	}
}
