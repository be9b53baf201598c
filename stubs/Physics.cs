// Stands in for the Unity engine: plain physics (rigidbodies, sphere and box colliders, rays, triggers).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityStandIn;

namespace UnityEngine
{
	/// <summary>
	/// Simple physics for scripts. Rigidbodies move by velocity and gravity in Physics.Step. Sphere
	/// and box colliders answer raycasts and overlap tests. Step then compares this step's touching
	/// pairs with the last step's to send the trigger and collision messages.
	/// </summary>
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1;
		public bool useGravity = true, isKinematic;

		public void AddForce (Vector3 force) { AddForce (force, ForceMode.Force); }
		/// <summary>
		/// Changes velocity at once in this stub, whereas Unity collects forces and applies them at
		/// the next physics step.
		/// </summary>
		public void AddForce (Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			velocity += mode switch {
				ForceMode.Force => force / mass * Time.fixedDeltaTime,
				ForceMode.Acceleration => force * Time.fixedDeltaTime,
				ForceMode.Impulse => force / mass,
				_ => force,
			};
		}
		public void AddExplosionForce (float force, Vector3 position, float radius) { AddExplosionForce (force, position, radius, 0); }
		public void AddExplosionForce (float force, Vector3 position, float radius, float upwards)
		{
			Vector3 d = transform.position - position;
			float dist = d.magnitude;
			if (radius > 0 && dist > radius) return;
			float falloff = radius > 0 ? 1 - dist / radius : 1;
			// Here upwards is added to the push direction, whereas Unity moves the explosion
			// centre down by that amount.
			Vector3 dir = (d.normalized + Vector3.up * upwards).normalized;
			if (dir == Vector3.zero) dir = Vector3.up;
			AddForce (dir * force * falloff, ForceMode.Force);
		}
		internal void Integrate (float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity += Physics.gravity * dt;
			transform.position += velocity * dt;
			if (angularVelocity != Vector3.zero) transform.Rotate (angularVelocity * dt * Mathf.Rad2Deg, Space.World);
		}
	}

	public class Collider : Component
	{
		internal bool enabledFlag = true;
		public bool enabled { get => enabledFlag; set => enabledFlag = value; }
		public bool isTrigger;
		public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody> ();
		internal bool Live => !destroyed && enabledFlag && gameObject.activeInHierarchy && !gameObject.IsAsset;
		internal virtual Vector3 Centre => transform.position;
		internal virtual Vector3 HalfSize => Vector3.zero;
		internal virtual float Radius => -1;
		internal virtual bool RayHit (Ray r, out float t, out Vector3 normal) { t = 0; normal = Vector3.zero; return false; }
		public Vector3 ClosestPoint (Vector3 p)
		{
			if (Radius >= 0) { Vector3 d = p - Centre; return d.magnitude <= Radius ? p : Centre + d.normalized * Radius; }
			Vector3 c = Centre, h = HalfSize;
			return new Vector3 (Mathf.Clamp (p.x, c.x - h.x, c.x + h.x), Mathf.Clamp (p.y, c.y - h.y, c.y + h.y), Mathf.Clamp (p.z, c.z - h.z, c.z + h.z));
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override Vector3 Centre => transform.TransformPoint (center);
		internal override float Radius { get { Vector3 s = transform.lossyScale; return radius * MathF.Max (MathF.Abs (s.x), MathF.Max (MathF.Abs (s.y), MathF.Abs (s.z))); } }
		internal override bool RayHit (Ray r, out float t, out Vector3 normal)
		{
			Vector3 oc = r.origin - Centre;
			float b = Vector3.Dot (oc, r.direction), c = oc.sqrMagnitude - Radius * Radius, disc = b * b - c;
			t = 0; normal = Vector3.zero;
			// A ray that starts inside the sphere hits at distance 0 in this stub. The box does
			// the same below. Unity's raycasts don't detect a collider that contains the ray
			// origin.
			if (c <= 0) { normal = -r.direction; return true; }
			if (disc < 0 || b > 0) return false;
			t = -b - MathF.Sqrt (disc);
			normal = (r.GetPoint (t) - Centre).normalized;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 Centre => transform.TransformPoint (center);
		/// <summary>
		/// Box extents follow scale but not rotation, so boxes are treated as axis-aligned here,
		/// unlike Unity's oriented boxes.
		/// </summary>
		internal override Vector3 HalfSize { get { Vector3 s = Vector3.Scale (size, transform.lossyScale) / 2; return new Vector3 (MathF.Abs (s.x), MathF.Abs (s.y), MathF.Abs (s.z)); } }
		internal override bool RayHit (Ray r, out float t, out Vector3 normal)
		{
			Vector3 c = Centre, h = HalfSize;
			float tmin = 0, tmax = float.MaxValue;
			int axis = -1;
			normal = Vector3.zero; t = 0;
			for (int i = 0; i < 3; i++) {
				float o = r.origin[i], d = r.direction[i], lo = c[i] - h[i], hi = c[i] + h[i];
				if (MathF.Abs (d) < 1e-9f) { if (o < lo || o > hi) return false; continue; }
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				if (t1 > t2) (t1, t2) = (t2, t1);
				if (t1 > tmin) { tmin = t1; axis = i; }
				tmax = MathF.Min (tmax, t2);
				if (tmin > tmax) return false;
			}
			t = tmin;
			if (axis >= 0) { normal[axis] = -MathF.Sign (r.direction[axis]); } else normal = -r.direction;
			return true;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider { get; internal set; }
		public Transform transform => collider?.transform;
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Collider collider { get; internal set; }
		public Transform transform => gameObject.transform;
		public ContactPoint[] contacts { get; internal set; }
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int (LayerMask m) => m.value;
		public static implicit operator LayerMask (int v) => new LayerMask { value = v };
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		internal static void Reset () { touching.Clear (); gravity = new Vector3 (0, -9.81f, 0); }

		static List<Collider> Colliders () => Engine.SceneObjects ().SelectMany (g => g.components.OfType<Collider> ()).Where (c => c.Live).ToList ();

		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) => Raycast (ray.origin, ray.direction, out hit, maxDistance, DefaultRaycastLayers);
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance, int layerMask) => Raycast (ray.origin, ray.direction, out hit, maxDistance, layerMask);
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit) => Raycast (origin, direction, out hit, float.PositiveInfinity, DefaultRaycastLayers);
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = default;
			var ray = new Ray (origin, direction);
			bool found = false;
			foreach (Collider c in Colliders ()) {
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (c.RayHit (ray, out float t, out Vector3 n) && t <= maxDistance && (!found || t < hit.distance)) {
					found = true;
					hit = new RaycastHit { point = ray.GetPoint (t), normal = n, distance = t, collider = c };
				}
			}
			return found;
		}

		public static Collider[] OverlapSphere (Vector3 position, float radius) =>
			Colliders ().Where (c => (c.ClosestPoint (position) - position).magnitude <= radius).ToArray ();

		static bool Overlap (Collider a, Collider b)
		{
			if (a.Radius >= 0) return (b.ClosestPoint (a.Centre) - a.Centre).magnitude <= a.Radius;
			if (b.Radius >= 0) return (a.ClosestPoint (b.Centre) - b.Centre).magnitude <= b.Radius;
			Vector3 d = a.Centre - b.Centre, s = a.HalfSize + b.HalfSize;
			return MathF.Abs (d.x) <= s.x && MathF.Abs (d.y) <= s.y && MathF.Abs (d.z) <= s.z;
		}

		static void Send (Collider to, string message, object arg)
		{
			foreach (MonoBehaviour mb in to.gameObject.GetComponents<MonoBehaviour> ())
				if (!mb.destroyed && mb.awoken) Engine.Call (mb, message, arg);
		}

		internal static void Step (float dt)
		{
			foreach (Rigidbody rb in Engine.SceneObjects ().SelectMany (g => g.components.OfType<Rigidbody> ()).ToList ())
				if (!rb.destroyed && rb.gameObject.activeInHierarchy) rb.Integrate (dt);
			List<Collider> all = Colliders ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !a.Live || !b.Live) continue;
					if (Overlap (a, b)) now.Add ((a, b));
				}
			foreach (var (a, b) in now) {
				if (!a.Live || !b.Live) continue;
				bool was = touching.Contains ((a, b));
				if (a.isTrigger || b.isTrigger) {
					string m = was ? "OnTriggerStay" : "OnTriggerEnter";
					Send (a, m, b);
					if (a.Live && b.Live) Send (b, m, a);
				} else if (!was && (Moving (a) || Moving (b))) {
					Vector3 p = b.ClosestPoint (a.Centre);
					Send (a, "OnCollisionEnter", Hit (b, p, a));
					if (a.Live && b.Live) Send (b, "OnCollisionEnter", Hit (a, p, b));
				}
			}
			foreach (var (a, b) in touching)
				if (!now.Contains ((a, b)) && (a.isTrigger || b.isTrigger) && a.Live && b.Live) {
					Send (a, "OnTriggerExit", b);
					Send (b, "OnTriggerExit", a);
				}
			touching = now;
		}

		static bool Moving (Collider c) { Rigidbody rb = c.attachedRigidbody; return rb != null && !rb.isKinematic; }

		static Collision Hit (Collider other, Vector3 p, Collider self) => new Collision {
			gameObject = other.gameObject, collider = other,
			contacts = new[] { new ContactPoint { point = p, normal = (self.Centre - p).normalized } },
		};
	}
}
