// Stand-in for the Unity engine's player loop, scenes and timing (Time, Application, AsyncOperation,
// Coroutine, WaitForSeconds), with the host's side in Engine: the program that plays the engine's
// part registers scenes, advances frames and reports contacts. A plain replacement, not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Unscaled length of a frame, and of a physics step.</summary>
		public const float FrameTime = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<(Object target, double due)> destroys = new List<(Object, double)> ();
		static readonly List<(GameObject a, GameObject b, bool trigger)> contacts = new List<(GameObject, GameObject, bool)> ();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static AsyncOperation loading;
		static int? pendingLoad;
		static bool inFrame;
		static double fixedTime;
		internal static double time;

		public static int frameCount { get; private set; }
		/// <summary>The index of the scene loaded last.</summary>
		public static int loadedScene { get; private set; } = -1;

		/// <summary>Registers the code that builds scene <paramref name="index"/>.</summary>
		public static void RegisterScene (int index, Action build) => scenes [index] = build;

		/// <summary>Destroys every object, kept ones too, and forgets scenes, timers and contacts.</summary>
		public static void Reset ()
		{
			foreach (GameObject go in objects.Where (o => o.transform.parent == null).ToList ()) DestroyNow (go);
			objects.Clear ();
			behaviours.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
			destroys.Clear ();
			contacts.Clear ();
			scenes.Clear ();
			loading = null;
			pendingLoad = null;
			inFrame = false;
			time = fixedTime = 0;
			frameCount = 0;
			loadedScene = -1;
			Time.timeScale = 1;
			AudioListener.pause = false;
		}

		/// <summary>Runs one frame.</summary>
		public static void Frame ()
		{
			inFrame = true;
			frameCount++;
			// Every frame lasts a fixed 0.02 s scaled by timeScale, so with timeScale 0 game time
			// stops and no FixedUpdate runs. Unity instead measures deltaTime from the real time
			// between frames.
			float dt = FrameTime * Time.timeScale;
			time += dt;
			Time.deltaTime = dt;
			Initialize ();
			while (fixedTime + Time.fixedDeltaTime <= time + 1e-6) {
				fixedTime += Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast ("FixedUpdate");
				foreach (var c in contacts.ToList ()) {
					if (!c.a.activeInHierarchy || !c.b.activeInHierarchy) contacts.Remove (c);
					else Deliver (c.a, c.b, c.trigger ? "OnTriggerStay" : "OnCollisionStay");
				}
			}
			Time.deltaTime = dt;
			Broadcast ("Update");
			Broadcast ("LateUpdate");
			RunInvokes ();
			RunCoroutines ();
			if (loading != null) {
				// Progress climbs by a fixed 0.3 a frame, whatever the scene holds: from 0 it
				// reads 0.3, 0.6 and 0.9 at the ends of three frames, and the scene is built at
				// the end of the fourth. In Unity, progress follows the real loading work.
				if (loading.progress < 0.9f) loading.progress = Math.Min (0.9f, loading.progress + 0.3f);
				else {
					pendingLoad = loading.scene;
					loading.progress = 1;
					loading.isDone = true;
					loading = null;
				}
			}
			foreach (var d in destroys.Where (d => d.due <= time + 1e-6).ToList ()) {
				destroys.Remove (d);
				DestroyNow (d.target);
			}
			inFrame = false;
			if (pendingLoad is int scene) {
				pendingLoad = null;
				LoadNow (scene);
			}
		}

		public static void Frames (int count)
		{
			for (int k = 0; k < count; k++) Frame ();
		}

		/// <summary>Runs frames for <paramref name="seconds"/> of unscaled time.</summary>
		public static void Run (float seconds) => Frames ((int)Math.Ceiling (seconds / FrameTime - 1e-3));

		// Contacts: physics is not simulated, so the host says when two objects touch. Enter sends
		// the message to the scripts of both objects; stays follow at every physics step until Exit.
		public static void TriggerEnter (GameObject a, GameObject b) => Begin (a, b, true, "OnTriggerEnter");
		public static void TriggerExit (GameObject a, GameObject b) => End (a, b, "OnTriggerExit");
		public static void CollisionEnter (GameObject a, GameObject b) => Begin (a, b, false, "OnCollisionEnter");
		public static void CollisionExit (GameObject a, GameObject b) => End (a, b, "OnCollisionExit");
		public static void TriggerEnter2D (GameObject a, GameObject b) => Deliver (a, b, "OnTriggerEnter2D");

		static void Begin (GameObject a, GameObject b, bool trigger, string message)
		{
			contacts.Add ((a, b, trigger));
			Deliver (a, b, message);
		}

		static void End (GameObject a, GameObject b, string message)
		{
			contacts.RemoveAll (c => c.a == a && c.b == b || c.a == b && c.b == a);
			Deliver (a, b, message);
		}

		static void Deliver (GameObject a, GameObject b, string message)
		{
			Send (a, message, ContactWith (b, message));
			Send (b, message, ContactWith (a, message));
		}

		static object ContactWith (GameObject other, string message)
		{
			if (message.StartsWith ("OnCollision")) return new Collision (other, other.GetComponent<Collider> ());
			Component c = message.EndsWith ("2D") ? other.GetComponent<Collider2D> () : other.GetComponent<Collider> ();
			return c ?? throw new InvalidOperationException (other.name + " has no collider for " + message);
		}

		static void Send (GameObject go, string message, object arg)
		{
			if (!go.activeInHierarchy) return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ())
				if (!b.destroyed) Call (b, message, true, arg);
		}

		/// <summary>Calls a script's method by name, private ones too, with or without the value.
		/// Returns false where the script has no such method.</summary>
		internal static bool Call (MonoBehaviour b, string name, bool hasValue, object value)
		{
			Type type = b.GetType ();
			if (!methods.TryGetValue ((type, name), out MethodInfo m)) {
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods (flags | BindingFlags.DeclaredOnly).Where (x => x.Name == name && x.GetParameters ().Length <= 1)
						.OrderByDescending (x => x.GetParameters ().Length).FirstOrDefault ();
				methods [(type, name)] = m;
			}
			if (m == null) return false;
			object[] args = m.GetParameters ().Length == 0 ? null : new[] { hasValue ? value : null };
			try {
				object result = m.Invoke (b, args);
				if (result is IEnumerator routine) StartCoroutine (b, routine);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
			return true;
		}

		static void Broadcast (string message)
		{
			foreach (MonoBehaviour b in behaviours.ToList ())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call (b, message, false, null);
		}

		/// <summary>Awake and OnEnable for behaviours that became active, then Start.</summary>
		static void Initialize ()
		{
			foreach (MonoBehaviour b in behaviours.ToList ()) {
				if (b.awoken || b.destroyed || !b.gameObject.activeInHierarchy) continue;
				b.awoken = true;
				Call (b, "Awake", false, null);
				if (b.enabled && !b.destroyed) Call (b, "OnEnable", false, null);
			}
			foreach (MonoBehaviour b in behaviours.ToList ()) {
				if (!b.awoken || b.started || !b.enabled || b.destroyed || !b.gameObject.activeInHierarchy) continue;
				b.started = true;
				Call (b, "Start", false, null);
			}
		}

		internal static void EnabledChanged (MonoBehaviour b)
		{
			if (b.awoken && b.gameObject.activeInHierarchy) Call (b, b.enabled ? "OnEnable" : "OnDisable", false, null);
		}

		internal static void ActivationChanged (GameObject go, bool nowActive)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToList ()) {
				if (!nowActive) coroutines.RemoveAll (c => c.owner == b);
				if (b.awoken && b.enabled) Call (b, nowActive ? "OnEnable" : "OnDisable", false, null);
			}
			foreach (Transform child in go.transform.children.ToList ())
				if (child.gameObject.activeSelf) ActivationChanged (child.gameObject, nowActive);
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay) => invokes.Add ((owner, method, time + delay));
		internal static void CancelInvoke (MonoBehaviour owner, string method) => invokes.RemoveAll (c => c.owner == owner && c.method == method);
		internal static bool IsInvoking (MonoBehaviour owner, string method) => invokes.Any (c => c.owner == owner && c.method == method);

		static void RunInvokes ()
		{
			foreach (var call in invokes.Where (c => c.due <= time + 1e-6).OrderBy (c => c.due).ToList ()) {
				if (!invokes.Remove (call) || call.owner.destroyed) continue;
				if (!Call (call.owner, call.method, false, null))
					Debug.Log ("Trying to Invoke method: " + call.owner.GetType ().Name + "." + call.method + " couldn't be called.");
			}
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (c);
			Step (c);
			return c;
		}

		static void Step (Coroutine c)
		{
			c.frame = frameCount;
			if (!c.routine.MoveNext ()) {
				c.done = true;
				coroutines.Remove (c);
				return;
			}
			object wait = c.routine.Current;
			c.resumeAt = wait is WaitForSeconds w ? time + w.seconds : 0;
			c.waitFor = wait as Coroutine ?? (wait is IEnumerator inner ? StartCoroutine (c.owner, inner) : null);
		}

		static void RunCoroutines ()
		{
			foreach (Coroutine c in coroutines.ToList ()) {
				if (c.done || !coroutines.Contains (c) || c.frame >= frameCount) continue;
				if (c.owner.destroyed) coroutines.Remove (c);
				else if (c.resumeAt <= time + 1e-6 && (c.waitFor == null || c.waitFor.done)) Step (c);
			}
		}

		internal static void Destroy (Object target, float delay)
		{
			if (target) destroys.Add ((target, time + delay));
		}

		static void DestroyNow (Object target)
		{
			if (!target) return;
			if (target is GameObject go) {
				foreach (Transform child in go.transform.children.ToList ()) DestroyNow (child.gameObject);
				// Scripts go first, so that OnDisable and OnDestroy still find the object's other components.
				foreach (Component c in go.components.OrderBy (c => c is MonoBehaviour ? 0 : 1).ToList ()) DestroyNow (c);
				go.transform.parentT?.children.Remove (go.transform);
				go.destroyed = true;
				objects.Remove (go);
				contacts.RemoveAll (c => c.a == go || c.b == go);
				return;
			}
			Component component = (Component)target;
			if (component is MonoBehaviour b) {
				if (b.awoken && b.enabled && b.gameObject.activeInHierarchy) Call (b, "OnDisable", false, null);
				if (b.awoken) Call (b, "OnDestroy", false, null);
				behaviours.Remove (b);
				coroutines.RemoveAll (c => c.owner == b);
				invokes.RemoveAll (c => c.owner == b);
			}
			if (!(component is Transform)) component.gameObject.components.Remove (component);
			component.destroyed = true;
		}

		internal static void Load (int index, AsyncOperation operation)
		{
			if (operation != null) loading = operation;
			else if (inFrame) pendingLoad = index;
			else LoadNow (index);
		}

		static void LoadNow (int index)
		{
			if (!scenes.TryGetValue (index, out Action build)) throw new InvalidOperationException ("Scene " + index + " is not registered.");
			foreach (GameObject go in objects.Where (o => o.transform.parent == null && !o.kept).ToList ()) DestroyNow (go);
			destroys.RemoveAll (d => !d.target);
			loadedScene = index;
			build ();
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal Coroutine waitFor;
		internal double resumeAt;
		internal int frame;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
		internal int scene;

		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public static class Time
	{
		/// <summary>Game time in seconds, following timeScale.</summary>
		public static float time => (float)Engine.time;
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = Engine.FrameTime;
		public static float timeScale { get; set; } = 1;
	}

	public static class Application
	{
		/// <summary>Destroys the objects not kept by DontDestroyOnLoad and builds scene
		/// <paramref name="index"/>, at the end of the frame when a script asks.</summary>
		public static void LoadLevel (int index) => Engine.Load (index, null);

		/// <summary>Loads the scene a few frames later; the operation's progress follows.</summary>
		public static AsyncOperation LoadLevelAsync (int index)
		{
			AsyncOperation operation = new AsyncOperation { scene = index };
			Engine.Load (index, operation);
			return operation;
		}
	}
}
