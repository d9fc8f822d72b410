// Stand-in of the Unity engine for this project: colliders as shapes on their transforms, and rays tested against their world bounds; no bodies are simulated.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		// The world box around the collider as its transform places it.
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }
		public virtual Vector3 ClosestPoint(Vector3 position) { return ClosestPointOnBounds(position); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		public override Bounds bounds
		{
			get
			{
				var l2w = transform.localToWorldMatrix;
				var b = new Bounds(l2w.MultiplyPoint3x4(center), Vector3.zero);
				for (int i = 0; i < 8; i++)
					b.Encapsulate(l2w.MultiplyPoint3x4(center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1f : 1f, (i & 2) == 0 ? -1f : 1f, (i & 4) == 0 ? -1f : 1f))));
				return b;
			}
		}
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public int direction { get; set; } = 1;

		// The world segment between the centres of the end spheres, and the world radius.
		void Shape(out Vector3 a, out Vector3 b, out float r)
		{
			Vector3 s = transform.lossyScale, axis = Vector3.zero;
			axis[direction] = 1f;
			r = radius * Mathf.Max(Mathf.Abs(s[(direction + 1) % 3]), Mathf.Abs(s[(direction + 2) % 3]));
			float half = Mathf.Max(height * Mathf.Abs(s[direction]) * 0.5f - r, 0f);
			Vector3 c = transform.TransformPoint(center), d = transform.rotation * axis * half;
			a = c - d;
			b = c + d;
		}

		public override Bounds bounds
		{
			get
			{
				Vector3 a, b;
				float r;
				Shape(out a, out b, out r);
				var box = new Bounds(a, Vector3.zero);
				box.Encapsulate(b);
				box.Expand(2f * r);
				return box;
			}
		}

		// A point inside answers itself; one outside, the nearest point on the surface.
		public override Vector3 ClosestPoint(Vector3 position)
		{
			Vector3 a, b;
			float r;
			Shape(out a, out b, out r);
			Vector3 ab = b - a;
			float t = ab.sqrMagnitude > 0f ? Mathf.Clamp01(Vector3.Dot(position - a, ab) / ab.sqrMagnitude) : 0f;
			Vector3 q = a + ab * t, v = position - q;
			return v.magnitude <= r ? position : q + v.normalized * r;
		}
	}

	public struct RaycastHit
	{
		internal Collider m_Collider;

		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get { return m_Collider; } }
		public Transform transform { get { return m_Collider == null ? null : m_Collider.transform; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
		}

		// The nearest enabled collider whose world bounds the ray enters within maxDistance; one holding the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = new RaycastHit();
			var ray = new Ray(origin, direction);
			bool hit = false;
			foreach (var c in Object.FindObjectsOfType<Collider>())
			{
				float d;
				var b = c.bounds;
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0 || b.Contains(origin)) continue;
				if (!b.IntersectRay(ray, out d) || d > maxDistance || hit && d >= hitInfo.distance) continue;
				hitInfo = new RaycastHit { m_Collider = c, distance = d, point = ray.GetPoint(d), normal = FaceNormal(b, ray.GetPoint(d)) };
				hit = true;
			}
			return hit;
		}

		static Vector3 FaceNormal(Bounds b, Vector3 p)
		{
			Vector3 n = Vector3.zero, lo = b.min, hi = b.max;
			float best = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(p[i] - lo[i]) < best) { best = Mathf.Abs(p[i] - lo[i]); n = Vector3.zero; n[i] = -1f; }
				if (Mathf.Abs(p[i] - hi[i]) < best) { best = Mathf.Abs(p[i] - hi[i]); n = Vector3.zero; n[i] = 1f; }
			}
			return n;
		}
	}

	public class Collider2D : Behaviour { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
	}

	public struct ContactPoint2D
	{
		// Stand-in only: the host builds the contacts of a collision it sends.
		public ContactPoint2D(Vector2 point, Vector2 normal) { this.point = point; this.normal = normal; }

		public Vector2 point { get; }
		public Vector2 normal { get; }
	}

	// The host builds one and sends it as OnCollisionEnter2D; no 2D bodies are simulated.
	public class Collision2D
	{
		public ContactPoint2D[] contacts { get; set; } = new ContactPoint2D[0];
	}
}
