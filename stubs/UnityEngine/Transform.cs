// Stand-in for the Unity engine's Transform and RectTransform: a parent/child hierarchy with local
// and world position, rotation and scale. A plain replacement, not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform> ();
		Quaternion localRot = Quaternion.identity;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;

		public Quaternion localRotation {
			get => localRot;
			set => localRot = Normalize (value);
		}

		public Vector3 localEulerAngles {
			get => localRot.eulerAngles;
			set => localRot = Quaternion.Euler (value);
		}

		public Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale (parentT.lossyScale, localScale);

		public Quaternion rotation {
			get => parentT == null ? localRot : parentT.rotation * localRot;
			set => localRotation = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * value;
		}

		public Vector3 position {
			get => parentT == null ? localPosition : parentT.TransformPoint (localPosition);
			set => localPosition = parentT == null ? value : parentT.InverseTransformPoint (value);
		}

		public Vector3 eulerAngles {
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler (value);
		}

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public Transform parent {
			get => parentT;
			set => SetParent (value);
		}

		public Transform root => parentT == null ? this : parentT.root;

		public void SetParent (Transform newParent, bool worldPositionStays = true)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			parentT?.children.Remove (this);
			parentT = newParent;
			newParent?.children.Add (this);
			// Only world position and rotation are kept and localScale stays as it was, while
			// Unity also changes it to keep the world scale.
			if (worldPositionStays) {
				position = p;
				rotation = r;
			}
		}

		/// <summary>Finds a child by name, or by a path of names split by '/'.</summary>
		public Transform Find (string n)
		{
			Transform t = this;
			foreach (string part in n.Split ('/')) {
				t = t.children.Find (c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public Transform GetChild (int index) => children [index];

		public Vector3 TransformPoint (Vector3 p) => position + rotation * Vector3.Scale (lossyScale, p);

		public Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 l = Quaternion.Inverse (rotation) * (p - position), s = lossyScale;
			return new Vector3 (Divide (l.x, s.x), Divide (l.y, s.y), Divide (l.z, s.z));
		}

		static float Divide (float a, float b) => b == 0 ? 0 : a / b;

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (Vector3 translation) => position += rotation * translation;

		/// <summary>Turns about the object's own axes.</summary>
		public void Rotate (Vector3 eulers) => localRotation = localRot * Quaternion.Euler (eulers);

		public void LookAt (Transform target) => rotation = Quaternion.LookRotation (target.position - position, Vector3.up);

		static Quaternion Normalize (Quaternion q)
		{
			float m = (float)System.Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return m < 1e-6f ? Quaternion.identity : new Quaternion (q.x / m, q.y / m, q.z / m, q.w / m);
		}

		/// <summary>Hands this transform's place in the hierarchy to another (AddComponent of a
		/// RectTransform).</summary>
		internal void Replace (Transform t)
		{
			t.localPosition = localPosition;
			t.localRot = localRot;
			t.localScale = localScale;
			t.parentT = parentT;
			if (parentT != null) parentT.children [parentT.children.IndexOf (this)] = t;
			foreach (Transform c in children) c.parentT = t;
			t.children.AddRange (children);
			destroyed = true;
		}
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
	}
}
