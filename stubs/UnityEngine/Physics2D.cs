// Stand-in for the engine's 2D triggers: circles and axis-aligned boxes, and the layer rule.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Component { }

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	public static class Physics2D
	{
		static readonly bool[,] ignored = new bool[32, 32];
		internal static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>
		/// The stub takes no third argument, so an ignored pair can't be turned back on, as Unity's
		/// ignore = false would.
		/// </summary>
		public static void IgnoreLayerCollision(int layer1, int layer2)
		{
			ignored[layer1, layer2] = true;
			ignored[layer2, layer1] = true;
		}

		/// <summary>
		/// Calls OnTriggerEnter2D(other) on an object's behaviours on the frame one of its colliders
		/// begins to overlap another's.
		/// </summary>
		internal static void TriggerPass()
		{
			List<Collider2D> all = Object.ActiveComponents().OfType<Collider2D>().ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			foreach (Collider2D a in all)
			{
				// Unlike Unity, no isTrigger flag or Rigidbody2D is needed: any object with an
				// OnTriggerEnter2D method gets the call, and no Stay or Exit messages are sent.
				if (!HasTrigger(a.gameObject))
					continue;
				foreach (Collider2D b in all)
				{
					if (b.gameObject == a.gameObject || ignored[a.gameObject.layer, b.gameObject.layer] || !Overlap(a, b))
						continue;
					now.Add((a, b));
					if (!contacts.Contains((a, b)))
						foreach (Component c in a.gameObject.components)
							if (c is MonoBehaviour m)
								Engine.Send(m, "OnTriggerEnter2D", b);
				}
			}
			contacts = now;
		}

		static bool HasTrigger(GameObject go)
		{
			foreach (Component c in go.components)
				if (c is MonoBehaviour m && Engine.Message(m.GetType(), "OnTriggerEnter2D", 1) != null)
					return true;
			return false;
		}

		static bool Overlap(Collider2D a, Collider2D b)
		{
			if (a is BoxCollider2D && b is CircleCollider2D)
				return Overlap(b, a);
			Vector3 pa = a.transform.position, pb = b.transform.position;
			if (a is CircleCollider2D ca)
			{
				float r = Radius(ca);
				if (b is CircleCollider2D cb)
				{
					float d = r + Radius(cb);
					return Square(pa.x - pb.x) + Square(pa.y - pb.y) < d * d;
				}
				Vector2 h = Half((BoxCollider2D)b);
				float nx = System.Math.Clamp(pa.x, pb.x - h.x, pb.x + h.x);
				float ny = System.Math.Clamp(pa.y, pb.y - h.y, pb.y + h.y);
				return Square(pa.x - nx) + Square(pa.y - ny) < r * r;
			}
			Vector2 ha = Half((BoxCollider2D)a), hb = Half((BoxCollider2D)b);
			return System.Math.Abs(pa.x - pb.x) < ha.x + hb.x && System.Math.Abs(pa.y - pb.y) < ha.y + hb.y;
		}

		static float Square(float f) => f * f;

		static float Radius(CircleCollider2D c)
		{
			Vector3 s = c.transform.lossyScale;
			return c.radius * System.Math.Max(System.Math.Abs(s.x), System.Math.Abs(s.y));
		}

		static Vector2 Half(BoxCollider2D c)
		{
			Vector3 s = c.transform.lossyScale;
			return new Vector2(System.Math.Abs(c.size.x * s.x) / 2f, System.Math.Abs(c.size.y * s.y) / 2f);
		}
	}
}
