// Stand-in for the Unity engine: colliders as axis-aligned boxes, triggers, rays, and the water
// plane y = 0 that a CharacterController rides on.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		/// <summary>Full size of the box around the object's world position.</summary>
		internal virtual Vector3 Size { get { return new Vector3(1, 1, 1); } }

		internal bool Contains(Vector3 p)
		{
			Vector3 c = transform.position, s = Size;
			return Math.Abs(p.x - c.x) < s.x / 2 && Math.Abs(p.y - c.y) < s.y / 2 && Math.Abs(p.z - c.z) < s.z / 2;
		}

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position, sa = Size, sb = other.Size;
			return Math.Abs(a.x - b.x) < (sa.x + sb.x) / 2 && Math.Abs(a.y - b.y) < (sa.y + sb.y) / 2 && Math.Abs(a.z - b.z) < (sa.z + sb.z) / 2;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal override Vector3 Size { get { return size; } }
	}

	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		/// <summary>Moves the object; a move that ends at or below the water stops on it.</summary>
		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded)
				p.y = 0;
			transform.position = p;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest collider that the ray enters within the distance. Colliders that hold the
		/// origin are skipped.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			foreach (Collider c in Engine.Colliders())
			{
				if (c.Contains(origin))
					continue;
				Vector3 p = c.transform.position, s = c.Size;
				float[] lo = { p.x - s.x / 2, p.y - s.y / 2, p.z - s.z / 2 }, hi = { p.x + s.x / 2, p.y + s.y / 2, p.z + s.z / 2 };
				float enter = 0, exit = float.MaxValue;
				for (int i = 0; i < 3 && enter <= exit; i++)
				{
					if (d[i] == 0)
					{
						if (o[i] < lo[i] || o[i] > hi[i])
							enter = float.MaxValue;
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter <= best)
				{
					best = enter;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}

		/// <summary>
		/// One physics step: two colliders that begin to overlap, at least one a trigger and not
		/// under the same root, each send OnTriggerEnter with the other to their scripts.
		/// </summary>
		internal static void Step(HashSet<(Collider, Collider)> touching)
		{
			Collider[] all = Engine.Colliders().ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> entering = new List<(Collider, Collider)>();
			foreach (Collider a in all.Where(c => Engine.Receives(c.gameObject, "OnTriggerEnter")))
			{
				Transform rootA = Root(a.transform);
				foreach (Collider b in all)
				{
					if (a == b || !(a.isTrigger || b.isTrigger) || Root(b.transform) == rootA || !a.Overlaps(b))
						continue;
					if (now.Contains((b, a)) || !now.Add((a, b)))
						continue;
					if (!touching.Contains((a, b)) && !touching.Contains((b, a)))
						entering.Add((a, b));
				}
			}
			touching.Clear();
			touching.UnionWith(now);
			foreach ((Collider a, Collider b) in entering)
			{
				Engine.SendToAll(a.gameObject, "OnTriggerEnter", b);
				Engine.SendToAll(b.gameObject, "OnTriggerEnter", a);
			}
		}

		static Transform Root(Transform t)
		{
			while (t.parent != null)
				t = t.parent;
			return t;
		}
	}
}
