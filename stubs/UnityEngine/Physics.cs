// Stand-in for the Unity engine's physics types. Nothing is simulated: Rigidbody keeps its settings
// and the forces it is given, the host reports contacts (Engine.TriggerEnter and the rest), and rays
// are tested against enabled box colliders. A plain replacement, not Unity.
using System;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
	}

	public sealed class Rigidbody : Component
	{
		Vector3 force, torque;

		public float mass { get; set; } = 1;
		public float angularDrag { get; set; } = 0.05f;
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public RigidbodyConstraints constraints { get; set; }
		public Vector3 velocity { get; set; }

		public void AddForce (Vector3 f) => force += f;
		/// <summary>
		/// The position is ignored, so no torque is added; in Unity a force applied off the centre
		/// also turns the body.
		/// </summary>
		public void AddForceAtPosition (Vector3 f, Vector3 position) => force += f;
		public void AddTorque (Vector3 t) => torque += t;

		/// <summary>The sum of the forces added so far.</summary>
		public Vector3 GetAccumulatedForce () => force;
		public Vector3 GetAccumulatedTorque () => torque;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		public bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			if (!(this is BoxCollider box) || !enabled || !gameObject.activeInHierarchy || !box.Hit (ray, maxDistance, out float distance)) return false;
			hitInfo = new RaycastHit { collider = this, distance = distance, point = ray.GetPoint (distance) };
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		/// <summary>Slab test of the ray in the box's own space.</summary>
		internal bool Hit (Ray ray, float maxDistance, out float distance)
		{
			distance = 0;
			Vector3 s = transform.lossyScale;
			if (s.x == 0 || s.y == 0 || s.z == 0) return false;
			Quaternion inverse = Quaternion.Inverse (transform.rotation);
			Vector3 o = inverse * (ray.origin - transform.position), d = inverse * ray.direction;
			float[] origin = { o.x / s.x - center.x, o.y / s.y - center.y, o.z / s.z - center.z };
			float[] dir = { d.x / s.x, d.y / s.y, d.z / s.z };
			float[] half = { size.x / 2, size.y / 2, size.z / 2 };
			float near = 0, far = maxDistance;
			for (int k = 0; k < 3; k++) {
				if (Math.Abs (dir [k]) < 1e-9f) {
					if (Math.Abs (origin [k]) > half [k]) return false;
					continue;
				}
				float t1 = (-half [k] - origin [k]) / dir [k], t2 = (half [k] - origin [k]) / dir [k];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
				if (near > far) return false;
			}
			distance = near;
			return true;
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
	}

	/// <summary>What a script is told about the other object of a collision.</summary>
	public class Collision
	{
		internal Collision (GameObject other, Collider collider)
		{
			gameObject = other;
			this.collider = collider;
			// The only contact point is the other object's position, not a point on the touching
			// surfaces as in Unity.
			contacts = new[] { new ContactPoint { point = other.transform.position } };
		}

		public GameObject gameObject { get; }
		public Collider collider { get; }
		public Component other => collider;
		public Transform transform => gameObject.transform;
		public ContactPoint[] contacts { get; }
	}

	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			bool found = false;
			Ray ray = new Ray (origin, direction);
			foreach (BoxCollider box in Engine.objects.SelectMany (o => o.components.OfType<BoxCollider> ()).ToList ())
				if (box.Raycast (ray, out RaycastHit hit, maxDistance) && (!found || hit.distance < hitInfo.distance)) {
					hitInfo = hit;
					found = true;
				}
			return found;
		}
	}
}
