// Part of the headless stand-in for Unity: 2D colliders and rigidbodies as boxes; overlap queries, trigger enter/exit (to the colliders' and their rigidbodies' objects), velocity (no collision response).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// Collider bounds are the box size times lossy scale around the transformed offset, so rotation is
/// ignored, unlike Unity's rotated shapes; Step adds gravity to the velocity of dynamic bodies,
/// moves them, and compares this frame's trigger pairs with the last frame's.
/// </summary>
public sealed class PhysicsMaterial2D : Object { }

public class Collider2D : Behaviour
{
	public bool isTrigger { get; set; }
	public Vector2 offset { get; set; }
	public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
	internal virtual Vector2 Size => Vector2.zero;
	public Bounds bounds { get { var s = transform.lossyScale; return new Bounds(transform.TransformPoint(offset), new Vector3(Math.Abs(Size.x * s.x), Math.Abs(Size.y * s.y), 0f)); } }
	public bool OverlapPoint(Vector2 point) => Physics2D.Contains(bounds, point);
}
public sealed class BoxCollider2D : Collider2D
{
	public Vector2 size { get; set; } = Vector2.one;
	internal override Vector2 Size => size;
}

public enum RigidbodyType2D { Dynamic, Kinematic, Static }
public sealed class Rigidbody2D : Component
{
	public Vector2 velocity { get; set; }
	public float gravityScale { get; set; } = 1f;
	public RigidbodyType2D bodyType { get; set; }
	public bool isKinematic { get => bodyType == RigidbodyType2D.Kinematic; set => bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
	public bool simulated { get; set; } = true;
	public Vector2 position { get => transform.position; set => transform.position = new Vector3(value.x, value.y, transform.position.z); }
	/// <summary>
	/// The position is set at once, whereas Unity moves the body during the next physics step.
	/// </summary>
	public void MovePosition(Vector2 p) => position = p;
}

public static class Physics2D
{
	public const int DefaultRaycastLayers = -5;
	public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);
	static HashSet<(Collider2D, Collider2D)> touching = new();

	internal static bool Contains(Bounds b, Vector2 p) => p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y;
	static bool Overlap(Bounds a, Bounds b) => a.min.x <= b.max.x && a.max.x >= b.min.x && a.min.y <= b.max.y && a.max.y >= b.min.y;
	static IEnumerable<Collider2D> Colliders(int mask) => Engine.World().Where(g => (mask & (1 << g.layer)) != 0).SelectMany(g => g.comps.OfType<Collider2D>()).Where(c => c.en);

	public static Collider2D OverlapPoint(Vector2 point, int layerMask = DefaultRaycastLayers) => Colliders(layerMask).FirstOrDefault(c => Contains(c.bounds, point));
	public static int OverlapAreaNonAlloc(Vector2 pointA, Vector2 pointB, Collider2D[] results, int layerMask = DefaultRaycastLayers)
	{
		var area = new Bounds((pointA + pointB) / 2, new Vector3(Math.Abs(pointA.x - pointB.x), Math.Abs(pointA.y - pointB.y), 0f));
		int n = 0;
		foreach (var c in Colliders(layerMask)) if (n < results.Length && Overlap(c.bounds, area)) results[n++] = c;
		return n;
	}

	// once a frame: move dynamic bodies, then send OnTriggerEnter2D / OnTriggerExit2D for trigger overlaps that begin or end
	internal static void Step()
	{
		var all = Engine.World().SelectMany(g => g.comps).ToList();
		foreach (var rb in all.OfType<Rigidbody2D>())
			if (rb.simulated && rb.bodyType == RigidbodyType2D.Dynamic && Time.deltaTime > 0)
			{
				rb.velocity += gravity * (rb.gravityScale * Time.deltaTime);
				if (rb.velocity != Vector2.zero) rb.position += rb.velocity * Time.deltaTime;
			}
		var cols = all.OfType<Collider2D>().Where(c => c.en).Select(c => (c, rb: c.attachedRigidbody, b: c.bounds)).ToList();
		var now = new HashSet<(Collider2D, Collider2D)>();
		foreach (var d in cols.Where(x => x.rb != null && x.rb.simulated))
			foreach (var o in cols)
				if (!ReferenceEquals(o.c, d.c) && !ReferenceEquals(o.rb, d.rb) && (d.c.isTrigger || o.c.isTrigger) && Overlap(d.b, o.b))
					now.Add(d.c.id < o.c.id ? (d.c, o.c) : (o.c, d.c));
		var was = touching;
		touching = now;
		foreach (var p in now) if (!was.Contains(p)) Send(p, "OnTriggerEnter2D");
		// No OnTriggerStay2D is sent for pairs that keep overlapping, though Unity sends it.
		foreach (var p in was) if (!now.Contains(p) && p.Item1 && p.Item2) Send(p, "OnTriggerExit2D");
	}
	// to the objects of both colliders and of their rigidbodies, as Unity does
	static void Send((Collider2D a, Collider2D b) p, string msg)
	{
		Send(p.a, p.b, msg);
		Send(p.b, p.a, msg);
	}
	static void Send(Collider2D c, Collider2D other, string msg)
	{
		var rb = c.attachedRigidbody;
		var gos = rb != null && rb.go != c.go ? new[] { c.go, rb.go } : new[] { c.go };
		foreach (var m in gos.SelectMany(g => g.comps.OfType<MonoBehaviour>()).ToArray()) if (m.isActiveAndEnabled) Engine.Call(m, msg, other);
	}
}
