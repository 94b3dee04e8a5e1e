// Stand-in for the Unity engine: plain physics and navigation. Colliders are boxes that do not
// turn with their object; bodies move by their velocity, agents walk straight to their destination.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;

		internal virtual Vector3 half { get { return Vector3.zero; } }
		internal virtual Vector3 middle { get { return transform.position; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal override Vector3 half { get { return size / 2; } }
		internal override Vector3 middle { get { return transform.position + center; } }
	}

	/// <summary>A box 2 × radius wide and height tall around its object.</summary>
	public class CharacterController : Collider
	{
		public float height = 2;
		public float radius = 0.5f;

		internal override Vector3 half { get { return new Vector3(radius, height / 2, radius); } }
	}

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity += mode == ForceMode.Impulse ? force / mass : force * (Time.deltaTime / mass);
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 velocity;
		Vector3 target;
		bool hasPath;

		/// <summary>Kept when set while the agent is disabled.</summary>
		public Vector3 destination
		{
			get { return target; }
			set { Use(); target = value; hasPath = true; }
		}

		internal void Walk(float dt)
		{
			velocity = Vector3.zero;
			Vector3 way = target - transform.position;
			if (!hasPath || dt <= 0 || way.magnitude < 1e-4f)
			{
				return;
			}
			Vector3 step = way.magnitude <= speed * dt ? way : way * (speed * dt / way.magnitude);
			transform.position += step;
			velocity = step / dt;
			if (step.x != 0 || step.z != 0)
			{
				transform.rotation = Quaternion.LookRotation(new Vector3(step.x, 0, step.z));
			}
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject g = PlayerLoop.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>());
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		/// <summary>A perspective ray through a screen point (origin at the bottom left).</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float h = (float)Math.Tan(fieldOfView * Math.PI / 360);
			float x = (p.x / Screen.width * 2 - 1) * h * Screen.width / Screen.height;
			float y = (p.y / Screen.height * 2 - 1) * h;
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
		}
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> pairs = new HashSet<(Collider, Collider)>();

		internal static List<Collider> Colliders()
		{
			List<Collider> found = new List<Collider>();
			foreach (GameObject g in PlayerLoop.objects)
			{
				if (g.activeInHierarchy)
				{
					foreach (Component c in g.components)
					{
						if (c is Collider && ((Collider)c).enabled && !c.destroyed)
						{
							found.Add((Collider)c);
						}
					}
				}
			}
			return found;
		}

		/// <summary>The nearest collider that the ray meets within the distance; none that it starts inside.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Ray ray = new Ray(origin, direction);
			foreach (Collider c in Colliders())
			{
				float enter = Enter(ray, c);
				if (enter >= 0 && enter <= distance && (hitInfo.collider == null || enter < hitInfo.distance))
				{
					hitInfo.collider = c;
					hitInfo.distance = enter;
				}
			}
			return hitInfo.collider != null;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, distance);
		}

		/// <summary>Where the ray enters the box, or -1 when it misses or starts inside.</summary>
		static float Enter(Ray ray, Collider c)
		{
			float near = float.MinValue, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] m = { c.middle.x, c.middle.y, c.middle.z }, h = { c.half.x, c.half.y, c.half.z };
			for (int i = 0; i < 3; i++)
			{
				if (h[i] <= 0)
				{
					return -1;
				}
				if (d[i] == 0)
				{
					if (Math.Abs(o[i] - m[i]) > h[i])
					{
						return -1;
					}
					continue;
				}
				float t1 = (m[i] - h[i] - o[i]) / d[i], t2 = (m[i] + h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near > 0 && near <= far ? near : -1;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.middle - b.middle, h = a.half + b.half;
			return a.half.x > 0 && b.half.x > 0 && Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y && Math.Abs(d.z) < h.z;
		}

		static Transform Root(Transform t)
		{
			while ((object)t.parent != null)
			{
				t = t.parent;
			}
			return t;
		}

		static bool Moves(Collider c)
		{
			for (Transform t = c.transform; (object)t != null; t = t.parent)
			{
				if (t.GetComponent<Rigidbody>())
				{
					return true;
				}
			}
			return c is CharacterController;
		}

		/// <summary>
		/// Moves bodies and agents, then sends OnTriggerEnter or OnCollisionEnter to both objects of
		/// each pair that begins to overlap.
		/// </summary>
		internal static void Step()
		{
			foreach (GameObject g in PlayerLoop.objects.ToArray())
			{
				Rigidbody body = g.GetComponent<Rigidbody>();
				NavMeshAgent agent = g.GetComponent<NavMeshAgent>();
				if (body && g.activeInHierarchy)
				{
					// Bodies move only by their velocity: unlike Unity's Rigidbody, which falls
					// under gravity by default, nothing here changes the velocity.
					g.transform.position += body.velocity * Time.deltaTime;
				}
				if (agent && agent.enabled && g.activeInHierarchy)
				{
					agent.Walk(Time.deltaTime);
				}
			}
			List<Collider> all = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<Collider[]> begun = new List<Collider[]>();
			for (int i = 0; i < all.Count; i++)
			{
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (Overlap(a, b) && (Moves(a) || Moves(b)) && Root(a.transform) != Root(b.transform))
					{
						now.Add((a, b));
						if (!pairs.Contains((a, b)) && !pairs.Contains((b, a)))
						{
							begun.Add(new Collider[] { a, b });
						}
					}
				}
			}
			pairs = now;
			// Only the start of a contact is reported: unlike Unity, no Stay or Exit message for
			// triggers or collisions is sent, and overlapping colliders are never pushed apart.
			foreach (Collider[] pair in begun)
			{
				Touch(pair[0], pair[1]);
				Touch(pair[1], pair[0]);
			}
		}

		static void Touch(Collider self, Collider other)
		{
			if (self.isTrigger || other.isTrigger)
			{
				self.gameObject.SendMessage("OnTriggerEnter", other);
			}
			else
			{
				self.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other.gameObject, collider = other });
			}
		}

		internal static void Clear()
		{
			pairs.Clear();
		}
	}

	/// <summary>Spheres drawn by OnDrawGizmos, one line each, for the host's gizmos command.</summary>
	public static class Gizmos
	{
		public static Color color;
		public static List<string> drawn = new List<string>();

		public static void DrawSphere(Vector3 center, float radius)
		{
			drawn.Add(string.Format("sphere {0} at {1} r={2:0.##}", color, center, radius));
		}
	}
}
