// Stand-in for the Unity engine's object model: Object, Component, Behaviour, MonoBehaviour and
// GameObject. A plain replacement that lets the game's scripts run; Engine.cs drives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		public static void Destroy (Object obj) => Destroy (obj, 0);
		public static void Destroy (Object obj, float t) => Engine.Destroy (obj, t);

		public static void DontDestroyOnLoad (Object target)
		{
			// This marks the root of the hierarchy as kept even when target is a child, while
			// Unity applies DontDestroyOnLoad only to root objects and warns for any other.
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go) go.transform.root.gameObject.kept = true;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject go in Engine.objects.ToList ())
				if (go.activeInHierarchy && go.GetComponent<T> () is T found) return found;
			return null;
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only GameObjects and Components can be copied here, and any other Object gives a
			// NullReferenceException; Unity's Instantiate clones such objects too.
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = source.CloneTree (null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is GameObject ? copy as T : copy.GetComponent (original.GetType ()) as T;
		}

		/// <summary>As in Unity, a destroyed object reads as false and equals null.</summary>
		public static implicit operator bool (Object exists) => !ReferenceEquals (exists, null) && !exists.destroyed;

		public static bool operator == (Object a, Object b)
		{
			bool x = a, y = b;
			return !x || !y ? !x && !y : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => o is Object other ? this == other : o == null && !this;
		public override int GetHashCode () => base.GetHashCode ();
		public override string ToString () => name;
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public string tag { get => owner.tag; set => owner.tag = value; }
		public override string name { get => owner.name; set => owner.name = value; }

		public T GetComponent<T> () => owner.GetComponent<T> ();
		public void SendMessage (string methodName) => owner.SendMessage (methodName);
		public void SendMessage (string methodName, object value) => owner.SendMessage (methodName, value);

		internal virtual Component CloneFor (GameObject go)
		{
			// This is a shallow field copy, so references to objects in the original's own
			// hierarchy still point at the originals; Unity's Instantiate points them at the
			// matching clones.
			Component copy = (Component)MemberwiseClone ();
			copy.owner = go;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		bool enabledSelf = true;

		public bool enabled {
			get => enabledSelf;
			set {
				if (enabledSelf == value) return;
				enabledSelf = value;
				if (this is MonoBehaviour mb) Engine.EnabledChanged (mb);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time) => Engine.Invoke (this, methodName, time);
		public void CancelInvoke (string methodName) => Engine.CancelInvoke (this, methodName);
		public bool IsInvoking (string methodName) => Engine.IsInvoking (this, methodName);
		public Coroutine StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (this, routine);

		internal override Component CloneFor (GameObject go)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CloneFor (go);
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept, inScene;
		bool active = true;

		public string tag { get; set; } = "Untagged";

		public GameObject () : this ("New Game Object") { }

		public GameObject (string name) : this (name, true) { }

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			components.Add (new Transform { owner = this });
			this.inScene = inScene;
			if (inScene) Engine.objects.Add (this);
		}

		public Transform transform => (Transform)components [0];
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (inScene && was != activeInHierarchy) Engine.ActivationChanged (this, !was);
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed) return found;
			return default;
		}

		public Component GetComponent (Type type) => components.FirstOrDefault (c => type.IsInstanceOfType (c) && !c.destroyed);

		/// <summary>Adds a component. Its Awake, OnEnable and Start come at the next frame, once the
		/// host has set its fields, as a loaded scene's are.</summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { owner = this };
			if (c is Transform t) {
				transform.Replace (t);
				components [0] = t;
			} else {
				Attach (c);
			}
			return c;
		}

		internal void Attach (Component c)
		{
			components.Add (c);
			if (inScene && c is MonoBehaviour mb) Engine.behaviours.Add (mb);
		}

		/// <summary>
		/// This matches the whole name only, while Unity's GameObject.Find reads a name that
		/// contains '/' as a path through the hierarchy.
		/// </summary>
		public static GameObject Find (string name) =>
			Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

		public void SendMessage (string methodName) => Send (methodName, false, null);
		public void SendMessage (string methodName, object value) => Send (methodName, true, value);

		void Send (string methodName, bool hasValue, object value)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ())
				received |= Engine.Call (b, methodName, hasValue, value);
			if (!received) Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>Copies this object, its children and their components into the scene.</summary>
		internal GameObject CloneTree (Transform parent)
		{
			GameObject copy = new GameObject (name) { tag = tag, active = active };
			Transform t = copy.transform;
			t.parentT = parent;
			parent?.children.Add (t);
			t.localPosition = transform.localPosition;
			t.localRotation = transform.localRotation;
			t.localScale = transform.localScale;
			foreach (Component c in components.Skip (1))
				if (!c.destroyed) copy.Attach (c.CloneFor (copy));
			foreach (Transform child in transform.children.ToList ())
				child.gameObject.CloneTree (t);
			return copy;
		}
	}
}
