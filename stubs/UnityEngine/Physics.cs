// Stand-in for UnityEngine.Physics: a plain step (no solver), contacts, raycasts and overlap queries.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>(new PairComparer());

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>(new PairComparer());

		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true)
		{
			if (ignore)
				ignored.Add((collider1, collider2));
			else
				ignored.Remove((collider1, collider2));
		}

		internal static bool Ignored(Collider a, Collider b)
		{
			return ignored.Contains((a, b));
		}

		// The live colliders of the scene, in creation order.
		internal static List<Collider> Colliders()
		{
			List<Collider> found = new List<Collider>();
			foreach (GameObject go in Engine.SceneObjects)
				foreach (Component c in go.components)
					if (c is Collider collider && collider)
						found.Add(collider);
			return found;
		}

		// Moves every rigidbody, then finds the pairs that touch: new ones get their callbacks,
		// solid bodies are pushed out of solid colliders that have no rigidbody.
		internal static void Step()
		{
			float dt = Time.deltaTime;
			List<Rigidbody> bodies = new List<Rigidbody>();
			foreach (GameObject go in Engine.SceneObjects)
				foreach (Component c in go.components)
					if (c is Rigidbody body && body)
						bodies.Add(body);
			foreach (Rigidbody body in bodies)
				body.Step(dt);

			ignored.RemoveWhere(p => !p.Item1 || !p.Item2);
			List<Collider> colliders = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>(new PairComparer());
			List<(Collider, Collider)> started = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					// IgnoreCollision parts solid pairs only: a trigger still reports (TurretTrigger beside SphereIgnoreCollision).
					if (!a.moving && !b.moving || a.gameObject == b.gameObject || Ignored(a, b) && !a.isTrigger && !b.isTrigger)
						continue;
					Rigidbody ra = a.body;
					Rigidbody rb = b.body;
					if (ra != null && ra == rb || !Overlap(a, b))
						continue;
					// A character controller meets solid colliders through Move alone.
					if (ra == null && rb == null && !a.isTrigger && !b.isTrigger)
						continue;
					now.Add((a, b));
					if (!touching.Contains((a, b)))
						started.Add((a, b));
					if (a.isTrigger || b.isTrigger)
						continue;
					if (ra != null && !ra.isKinematic && !b.moving)
						PushBody(ra, a, b);
					else if (rb != null && !rb.isKinematic && !a.moving)
						PushBody(rb, b, a);
				}
			}
			touching = now;

			// The stub sends only Enter messages. A pair that stops touching just drops out of
			// touching, and neither Exit nor Stay messages are sent, though Unity sends both for
			// triggers and collisions.
			foreach ((Collider a, Collider b) in started)
			{
				if (a.isTrigger || b.isTrigger)
				{
					Engine.Dispatch(a.gameObject, "OnTriggerEnter", b);
					Engine.Dispatch(b.gameObject, "OnTriggerEnter", a);
				}
				else
				{
					Engine.Dispatch(a.gameObject, "OnCollisionEnter", new Collision(b));
					Engine.Dispatch(b.gameObject, "OnCollisionEnter", new Collision(a));
				}
			}
		}

		// Moves the body out of the other collider the shortest way and stops it along that way.
		static void PushBody(Rigidbody body, Collider mine, Collider other)
		{
			Vector3 push = PushOut(mine, other);
			body.transform.position = body.transform.position + push;
			if (push.x != 0f)
				body.velocity.x = 0f;
			if (push.y != 0f)
				body.velocity.y = 0f;
			if (push.z != 0f)
				body.velocity.z = 0f;
		}

		// The shortest move along one axis that takes a's box out of b's box; zero when apart.
		internal static Vector3 PushOut(Collider a, Collider b)
		{
			a.Box(out Vector3 amin, out Vector3 amax);
			b.Box(out Vector3 bmin, out Vector3 bmax);
			Vector3 best = Vector3.zero;
			float bestDepth = float.MaxValue;
			for (int axis = 0; axis < 3; axis++)
			{
				float up = bmax[axis] - amin[axis];
				float down = amax[axis] - bmin[axis];
				if (up <= 0f || down <= 0f)
					return Vector3.zero;
				float depth = Math.Min(up, down);
				if (depth < bestDepth)
				{
					bestDepth = depth;
					best = Vector3.zero;
					best[axis] = up < down ? up : -down;
				}
			}
			return best;
		}

		static bool Overlap(Collider a, Collider b)
		{
			bool aSphere = a.Sphere(out Vector3 ac, out float ar);
			bool bSphere = b.Sphere(out Vector3 bc, out float br);
			if (aSphere && bSphere)
				return (ac - bc).sqrMagnitude <= (ar + br) * (ar + br);
			if (aSphere)
				return SphereTouchesBox(ac, ar, b);
			if (bSphere)
				return SphereTouchesBox(bc, br, a);
			a.Box(out Vector3 amin, out Vector3 amax);
			b.Box(out Vector3 bmin, out Vector3 bmax);
			return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
		}

		static bool SphereTouchesBox(Vector3 center, float radius, Collider c)
		{
			c.Box(out Vector3 min, out Vector3 max);
			Vector3 nearest = Vector3.Max(min, Vector3.Min(center, max));
			return (nearest - center).sqrMagnitude <= radius * radius;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			List<Collider> found = new List<Collider>();
			foreach (Collider c in Colliders())
			{
				bool touches = c.Sphere(out Vector3 center, out float r)
					? (center - position).sqrMagnitude <= (r + radius) * (r + radius)
					: SphereTouchesBox(position, radius, c);
				if (touches)
					found.Add(c);
			}
			return found.ToArray();
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast(origin, direction, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		// The nearest collider along the ray, triggers included; one the ray starts inside is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			float nearest = distance;
			bool found = false;
			// The stub applies no layer mask and tests every live collider, while Unity's default
			// mask skips colliders on the Ignore Raycast layer.
			foreach (Collider c in Colliders())
			{
				float t = c.Sphere(out Vector3 center, out float radius) ? RaySphere(origin, dir, center, radius) : RayBox(origin, dir, c);
				if (t >= 0f && t <= nearest)
				{
					nearest = t;
					found = true;
					hitInfo.collider = c;
				}
			}
			if (found)
			{
				hitInfo.point = origin + dir * nearest;
			}
			return found;
		}

		// Distance to where the ray enters the box, or -1.
		static float RayBox(Vector3 origin, Vector3 dir, Collider c)
		{
			c.Box(out Vector3 min, out Vector3 max);
			float near = float.NegativeInfinity;
			float far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				if (dir[axis] == 0f)
				{
					if (origin[axis] < min[axis] || origin[axis] > max[axis])
						return -1f;
					continue;
				}
				float t1 = (min[axis] - origin[axis]) / dir[axis];
				float t2 = (max[axis] - origin[axis]) / dir[axis];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near >= 0f ? near : -1f;
		}

		// Distance to where the ray enters the sphere, or -1.
		static float RaySphere(Vector3 origin, Vector3 dir, Vector3 center, float radius)
		{
			Vector3 offset = origin - center;
			float b = Vector3.Dot(offset, dir);
			float c = offset.sqrMagnitude - radius * radius;
			float d = b * b - c;
			if (c <= 0f || d < 0f)
				return -1f;
			float t = -b - (float)Math.Sqrt(d);
			return t >= 0f ? t : -1f;
		}

		// Pairs of colliders by reference, in either order.
		sealed class PairComparer : IEqualityComparer<(Collider, Collider)>
		{
			public bool Equals((Collider, Collider) x, (Collider, Collider) y)
			{
				return ReferenceEquals(x.Item1, y.Item1) && ReferenceEquals(x.Item2, y.Item2)
					|| ReferenceEquals(x.Item1, y.Item2) && ReferenceEquals(x.Item2, y.Item1);
			}

			public int GetHashCode((Collider, Collider) pair)
			{
				return RuntimeHelpers.GetHashCode(pair.Item1) ^ RuntimeHelpers.GetHashCode(pair.Item2);
			}
		}
	}
}
