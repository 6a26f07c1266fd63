// Stand-in for the Unity engine: physics over box and sphere colliders at their transforms, with the
// trigger, collision and controller-hit messages, and a camera that looks straight down.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Shapes are world-aligned boxes and spheres at their transforms; each physics Step moves
	/// rigidbodies under gravity and drag, drops them onto what lies below, then compares
	/// overlapping pairs with the last step's to send trigger and collision messages.
	/// </summary>
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	[Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public struct Bounds
	{
		public Vector3 min, max;
		public Vector3 center { get { return (min + max) * 0.5f; } }
		public Vector3 size { get { return max - min; } }
		public Vector3 extents { get { return (max - min) * 0.5f; } }
		public bool Intersects(Bounds b) { return min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y && min.z <= b.max.z && max.z >= b.min.z; }
		public bool Contains(Vector3 p) { return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z; }
		public Vector3 ClosestPoint(Vector3 p) { return new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z)); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
	}

	public struct Plane
	{
		public Vector3 normal;
		public float distance;
		public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }
		public bool Raycast(Ray ray, out float enter)
		{
			float d = Vector3.Dot(ray.direction, normal);
			enter = 0f;
			if (Mathf.Abs(d) < 1e-6f) return false;
			enter = -(Vector3.Dot(ray.origin, normal) + distance) / d;
			return enter > 0f;
		}
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
		public Vector3 relativeVelocity;
	}

	public class ControllerColliderHit
	{
		public CharacterController controller;
		public Collider collider;
		public Vector3 point, normal, moveDirection;
		public float moveLength;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;
		public Vector3 center;
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
		public virtual Bounds bounds { get { Vector3 p = transform.position + center; return new Bounds { min = p, max = p }; } }
		internal virtual float Radius { get { return -1f; } }
		public Vector3 ClosestPointOnBounds(Vector3 p) { return bounds.ClosestPoint(p); }

		internal bool Overlaps(Collider o)
		{
			if (Radius >= 0 && o.Radius >= 0) return Vector3.Distance(bounds.center, o.bounds.center) <= Radius + o.Radius;
			if (Radius >= 0) return Vector3.Distance(o.bounds.ClosestPoint(bounds.center), bounds.center) <= Radius;
			if (o.Radius >= 0) return Vector3.Distance(bounds.ClosestPoint(o.bounds.center), o.bounds.center) <= o.Radius;
			return bounds.Intersects(o.bounds);
		}

		static float Axis(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }

		internal bool Raycast(Ray ray, out float t)
		{
			t = 0f;
			if (Radius >= 0)
			{
				Vector3 oc = ray.origin - bounds.center;
				float b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - Radius * Radius, disc = b * b - c;
				if (disc < 0 || c < 0) return false;
				t = -b - (float)Math.Sqrt(disc);
				if (t < 0) t = -b + (float)Math.Sqrt(disc);
				return t >= 0;
			}
			Bounds bb = bounds;
			float tmin = 0f, tmax = float.PositiveInfinity;
			bool inside = true;
			for (int i = 0; i < 3; i++)
			{
				float o = Axis(ray.origin, i), d = Axis(ray.direction, i), lo = Axis(bb.min, i), hi = Axis(bb.max, i);
				inside &= o > lo && o < hi;
				if (Mathf.Abs(d) < 1e-9f) { if (o < lo || o > hi) return false; continue; }
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return false;
			}
			t = tmin;
			return !inside;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		/// <summary>
		/// The box stays aligned to the world axes whatever its rotation, unlike Unity, where a
		/// rotated box is oriented and its bounds widen.
		/// </summary>
		public override Bounds bounds
		{
			get
			{
				Vector3 s = Vector3.Scale(size, transform.lossyScale) * 0.5f, p = transform.position + center;
				s = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
				return new Bounds { min = p - s, max = p + s };
			}
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override float Radius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Mathf.Abs(s.x), Math.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); } }
		public override Bounds bounds { get { Vector3 p = transform.position + center, r = Vector3.one * Radius; return new Bounds { min = p - r, max = p + r }; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic, useGravity = true;
		public float mass = 1f, drag, angularDrag = 0.05f;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (isKinematic) return;
			velocity += mode == ForceMode.Impulse ? force / mass : mode == ForceMode.VelocityChange ? force : force * Time.deltaTime / (mode == ForceMode.Force ? mass : 1f);
		}
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwards = 0f, ForceMode mode = ForceMode.Force)
		{
			Vector3 d = transform.position - position;
			if (d.magnitude > radius) return;
			// The upwards modifier is added to the push direction, while Unity instead lowers the
			// explosion point by that amount.
			AddForce((d.normalized + Vector3.up * upwards).normalized * force * (1f - d.magnitude / radius), mode);
		}
		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) { AddForce(transform.TransformDirection(force), mode); }
		public void MovePosition(Vector3 p) { transform.position = p; }
		public void MoveRotation(Quaternion r) { transform.rotation = r; }
		public Vector3 ClosestPointOnBounds(Vector3 p) { Collider c = collider; return c != null ? c.ClosestPointOnBounds(p) : transform.position; }
		public void Sleep() { velocity = Vector3.zero; }
	}

	public class CharacterController : Collider
	{
		public float radius = 0.5f, height = 2f, slopeLimit = 45f, stepOffset = 0.3f;
		public bool isGrounded { get; private set; }
		public Vector3 velocity { get; private set; }
		public CollisionFlags collisionFlags { get; private set; }
		internal override float Radius { get { return -1f; } }
		public override Bounds bounds
		{
			get
			{
				Vector3 p = transform.position + center, e = new Vector3(radius, Math.Max(height * 0.5f, radius), radius);
				return new Bounds { min = p - e, max = p + e };
			}
		}

		/// <summary>Moves by the motion given; it stands on the colliders under it (not its own object's) and tells the scripts what it touched.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 start = transform.position;
			Bounds b = bounds;
			// placed into a collider with its centre over it and within a step of its top (as a teleport puts it on a point of the top),
			// it is pushed out to stand on it; what it walks into sideways or what is placed under it does not lift it
			foreach (Collider c in Physics.Touching(this))
				if (!c.isTrigger && !(c is CharacterController) && Math.Abs(c.bounds.max.y - b.center.y) <= stepOffset && c.bounds.Contains(new Vector3(b.center.x, c.bounds.center.y, b.center.z)))
					start.y = Math.Max(start.y, c.bounds.max.y + b.extents.y - center.y);
			transform.position = start + motion;
			// Only the ground below is handled: walls and ceilings never block the move and Sides
			// or Above are never set, unlike Unity.
			CollisionFlags flags = CollisionFlags.None;
			float half = bounds.extents.y;
			// it steps onto nothing higher than stepOffset over its feet before the move
			Vector3 step = transform.position + center + Vector3.up * (stepOffset - half - motion.y);
			RaycastHit hit;
			if (motion.y <= 0f && Physics.Raycast(new Ray(step, new Vector3(0, -1, 0)), out hit, stepOffset - motion.y + 0.05f, this))
			{
				Vector3 p = transform.position;
				p.y = hit.point.y + half - center.y;
				transform.position = p;
				flags |= CollisionFlags.Below;
			}
			isGrounded = (flags & CollisionFlags.Below) != 0;
			collisionFlags = flags;
			velocity = Time.deltaTime > 0 ? (transform.position - start) / Time.deltaTime : Vector3.zero;
			foreach (Collider c in Physics.Touching(this))
				if (!c.isTrigger)
					SendMessage("OnControllerColliderHit", new ControllerColliderHit { controller = this, collider = c, point = c.ClosestPointOnBounds(transform.position), moveDirection = motion.normalized, moveLength = motion.magnitude }, SendMessageOptions.DontRequireReceiver);
			return flags;
		}
		/// <summary>
		/// The speed's y is kept and the fall is a fixed 0.1 each call, unlike Unity, which ignores
		/// y and applies gravity.
		/// </summary>
		public bool SimpleMove(Vector3 speed) { Move(speed * Time.deltaTime + new Vector3(0, -1, 0) * 0.1f); return isGrounded; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		internal static IEnumerable<Collider> All()
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (go && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider col && col.enabled && !col.destroyed) yield return col;
		}

		internal static IEnumerable<Collider> Touching(Collider self)
		{
			return All().Where(c => c != self && c.gameObject != self.gameObject && !Ignored(c, self) && c.Overlaps(self)).ToList();
		}

		static bool Ignored(Collider a, Collider b) { return ignored.Contains((a, b)) || ignored.Contains((b, a)); }
		public static void IgnoreCollision(Collider a, Collider b, bool ignore = true)
		{
			if (a == null || b == null) return;
			if (ignore) ignored.Add((a, b)); else { ignored.Remove((a, b)); ignored.Remove((b, a)); }
		}

		/// <summary>
		/// With no mask every layer is hit, including Ignore Raycast, which Unity's default mask
		/// leaves out.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity, null); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray, out hit, distance, null); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask) { return Raycast(ray, out hit, distance, null, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) { return Raycast(new Ray(origin, direction), out hit, distance, null); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(new Ray(origin, direction), out hit, float.PositiveInfinity, null); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { return Raycast(new Ray(origin, direction), out RaycastHit hit, distance, null); }
		public static bool Raycast(Vector3 origin, Vector3 direction) { return Raycast(origin, direction, float.PositiveInfinity); }

		/// <summary>The nearest collider along the ray, within the distance, on the layers of the mask; not one the ray starts in, nor one of the except collider's object.</summary>
		internal static bool Raycast(Ray ray, out RaycastHit hit, float distance, Collider except, int layerMask = -1)
		{
			hit = new RaycastHit();
			float best = distance;
			bool found = false;
			foreach (Collider c in All())
			{
				// Triggers are always skipped, while Unity by default lets rays hit them.
				if (except != null && c.gameObject == except.gameObject || c.isTrigger || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (c.Raycast(ray, out float t) && t <= best)
				{
					best = t;
					found = true;
					// The normal is the reverse of the ray, not the surface normal Unity reports.
					hit = new RaycastHit { collider = c, distance = t, point = ray.GetPoint(t), normal = -ray.direction };
				}
			}
			return found;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return All().Where(c => Vector3.Distance(c.ClosestPointOnBounds(position), position) <= radius).ToArray();
		}

		/// <summary>Moves the bodies, then sends the trigger and collision messages of pairs that came to overlap, stay and part.</summary>
		internal static void Step()
		{
			float dt = Time.deltaTime;
			foreach (GameObject go in Engine.objects.ToArray())
			{
				Rigidbody rb = go && go.activeInHierarchy ? go.GetComponent<Rigidbody>() : null;
				if (rb == null || rb.isKinematic || dt <= 0f) continue;
				if (rb.useGravity) rb.velocity += gravity * dt;
				rb.velocity *= Mathf.Clamp01(1f - rb.drag * dt);
				// Bodies pass through colliders sideways; the only response is landing on what the
				// downward ray finds, unlike Unity, which blocks and bounces them.
				Vector3 p = go.transform.position + rb.velocity * dt;
				Collider own = go.GetComponent<Collider>();
				if (rb.velocity.y < 0 && Raycast(new Ray(go.transform.position, new Vector3(0, -1, 0)), out RaycastHit ground, -rb.velocity.y * dt + (own != null ? own.bounds.extents.y : 0f), own)
					&& (own == null || !ground.collider.transform.IsChildOf(go.transform)))
				{
					p.y = ground.point.y + (own != null ? own.bounds.extents.y - own.center.y : 0f);
					rb.velocity = new Vector3(rb.velocity.x, 0, rb.velocity.z);
				}
				go.transform.position = p;
			}
			List<Collider> all = All().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || Ignored(a, b) || !Moving(a) && !Moving(b) || !a.Overlaps(b)) continue;
					now.Add((a, b));
				}
			foreach (var pair in now)
			{
				bool isNew = !contacts.Contains(pair);
				Collider a = pair.Item1, b = pair.Item2;
				if (a.isTrigger || b.isTrigger)
				{
					string msg = isNew ? "OnTriggerEnter" : "OnTriggerStay";
					Send(a, msg, b); Send(b, msg, a);
				}
				else if (isNew && (a.attachedRigidbody != null || b.attachedRigidbody != null))
				{
					// Only OnCollisionEnter is sent; OnCollisionStay and OnCollisionExit never
					// are, unlike Unity.
					Send(a, "OnCollisionEnter", new Collision { collider = b });
					Send(b, "OnCollisionEnter", new Collision { collider = a });
				}
			}
			foreach (var pair in contacts)
				if (!now.Contains(pair) && pair.Item1 && pair.Item2 && (pair.Item1.isTrigger || pair.Item2.isTrigger))
				{
					Send(pair.Item1, "OnTriggerExit", pair.Item2); Send(pair.Item2, "OnTriggerExit", pair.Item1);
				}
			contacts.Clear();
			contacts.UnionWith(now);
		}

		static bool Moving(Collider c) { return c is CharacterController || c.attachedRigidbody != null; }
		static void Send(Collider to, string message, object arg)
		{
			if (to && to.gameObject.activeInHierarchy) to.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>World units that one screen pixel covers, looking straight down.</summary>
		public float unitsPerPixel = 0.05f;
		public float fieldOfView = 60f, orthographicSize = 27f, depth;
		/// <summary>
		/// Starts orthographic, unlike Unity's cameras, which start in perspective; the screen
		/// mappings below ignore this, the field of view and the rotation.
		/// </summary>
		public bool orthographic = true;
		public RenderingPath renderingPath = RenderingPath.UsePlayerSettings;
		public RenderTexture targetTexture;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		/// <summary>A screen point (from the bottom left) maps to the world's x and z under the camera.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (p.x - Screen.width / 2f) * unitsPerPixel, c.y, c.z + (p.y - Screen.height / 2f) * unitsPerPixel), new Vector3(0, -1, 0));
		}
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unitsPerPixel, c.y - p.z, c.z + (p.y - Screen.height / 2f) * unitsPerPixel);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / unitsPerPixel + Screen.width / 2f, (w.z - c.z) / unitsPerPixel + Screen.height / 2f, c.y - w.y);
		}
		public Vector3 WorldToViewportPoint(Vector3 w)
		{
			Vector3 s = WorldToScreenPoint(w);
			return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
		}
	}
}
