// Stand-in for the Unity engine's 2D physics, plainly: a Rigidbody2D's velocity moves its object each
// frame, and overlapping trigger colliders (one side with a Rigidbody2D) raise OnTriggerEnter2D /
// OnTriggerExit2D on the scripts of both objects. Shapes are axis-aligned boxes and circles.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		/// <summary>
		/// Mass is ignored, as if every body had mass 1, and there is no force mode; Unity's
		/// default mode divides the force by the body's mass before scaling it by the fixed time
		/// step.
		/// </summary>
		public void AddForce(Vector2 force) => velocity += force * Time.fixedDeltaTime;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
		/// <summary>
		/// The centre is the object's position alone: this stub has no collider offset, while Unity
		/// adds the collider's offset to it.
		/// </summary>
		internal Vector2 center { get { Vector3 p = transform.position; return new Vector2(p.x, p.y); } }
		// A collider deactivated, disabled or destroyed drops its contacts: no exit later, a new enter once back.
		internal override void Disabled() => Physics2D.Drop(this);
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal Vector2 half { get { Vector3 s = transform.lossyScale; return new Vector2(System.Math.Abs(size.x * s.x) / 2, System.Math.Abs(size.y * s.y) / 2); } }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal float worldRadius { get { Vector3 s = transform.lossyScale; return radius * System.Math.Max(System.Math.Abs(s.x), System.Math.Abs(s.y)); } }
	}

	public static class Physics2D
	{
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			if (ignore) { ignored.Add((layer1, layer2)); ignored.Add((layer2, layer1)); }
			else { ignored.Remove((layer1, layer2)); ignored.Remove((layer2, layer1)); }
		}

		internal static void Clear() => touching.Clear();
		internal static void Drop(Collider2D c) => touching.RemoveWhere(p => p.Item1 == c || p.Item2 == c);

		internal static void Step()
		{
			var live = Engine.Live().ToList();
			foreach (Rigidbody2D rb in live.SelectMany(g => g.components.OfType<Rigidbody2D>()).ToList())
				if (!rb.destroyed && rb.velocity != Vector2.zero) rb.transform.position += (Vector3)(rb.velocity * Time.deltaTime);
			var cs = live.SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled && !c.destroyed).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++)
				{
					Collider2D a = cs[i], b = cs[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
					if (a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
					if (ignored.Contains((a.gameObject.layer, b.gameObject.layer))) continue;
					if (Overlap(a, b)) now.Add((a, b));
				}
			var before = touching;
			touching = now;
			foreach (var p in now.Where(p => !before.Contains(p)).ToList()) Send("OnTriggerEnter2D", p.Item1, p.Item2);
			foreach (var p in before.Where(p => !now.Contains(p)).ToList()) Send("OnTriggerExit2D", p.Item1, p.Item2);
		}
		static void Send(string message, Collider2D a, Collider2D b)
		{
			foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (m.live && !b.destroyed) Engine.Call(m, message, b);
			foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (m.live && !a.destroyed) Engine.Call(m, message, a);
		}
		static bool Overlap(Collider2D a, Collider2D b)
		{
			if (a is CircleCollider2D && b is BoxCollider2D) (a, b) = (b, a);
			Vector2 ca = a.center, cb = b.center;
			if (a is BoxCollider2D ba && b is BoxCollider2D bb)
				return System.Math.Abs(ca.x - cb.x) <= ba.half.x + bb.half.x && System.Math.Abs(ca.y - cb.y) <= ba.half.y + bb.half.y;
			if (a is BoxCollider2D box && b is CircleCollider2D circle)
			{
				Vector2 h = box.half;
				var nearest = new Vector2(Mathf.Clamp(cb.x, ca.x - h.x, ca.x + h.x), Mathf.Clamp(cb.y, ca.y - h.y, ca.y + h.y));
				return (nearest - cb).magnitude <= circle.worldRadius;
			}
			if (a is CircleCollider2D c1 && b is CircleCollider2D c2) return (ca - cb).magnitude <= c1.worldRadius + c2.worldRadius;
			return false;
		}
	}

	public static class LayerMask
	{
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
		public static string LayerToName(int layer) => layer >= 0 && layer < names.Count ? names[layer] : "";
		/// <summary>The layer of a name; a name not seen before gets the next free user layer.</summary>
		public static int NameToLayer(string name)
		{
			int i = names.IndexOf(name);
			// An unknown name is added here as a new layer and its index is returned, where Unity
			// returns -1 for a name that no layer has.
			if (i < 0) { names.Add(name); i = names.Count - 1; }
			return i;
		}
	}
}
