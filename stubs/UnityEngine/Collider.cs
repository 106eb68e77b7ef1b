// Stand-in for UnityEngine.Collider, BoxCollider, SphereCollider and CharacterController: shapes as world boxes.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;

		// The rigidbody that moves this collider: its own object's, else the nearest parent's.
		internal Rigidbody body
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody r = (Rigidbody)t.gameObject.GetComponent(typeof(Rigidbody));
					if (r)
						return r;
				}
				return null;
			}
		}

		// Whether this collider moves on its own, so that it can start touching something.
		internal virtual bool moving
		{
			get { return body != null; }
		}

		// The world box enclosing the shape.
		internal virtual void Box(out Vector3 min, out Vector3 max)
		{
			min = max = transform.position;
		}

		// A sphere's world centre and radius; false for a box.
		internal virtual bool Sphere(out Vector3 center, out float radius)
		{
			center = transform.position;
			radius = 0f;
			return false;
		}

		// The world box of a local box turned and placed by this object's pose.
		internal void Enclose(Vector3 center, Vector3 size, out Vector3 min, out Vector3 max)
		{
			Quaternion rotation = transform.rotation;
			Vector3 half = size * 0.5f;
			Vector3 mid = transform.TransformPoint(center);
			Vector3 ax = rotation * new Vector3(half.x, 0f, 0f);
			Vector3 ay = rotation * new Vector3(0f, half.y, 0f);
			Vector3 az = rotation * new Vector3(0f, 0f, half.z);
			Vector3 extent = new Vector3(
				Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
				Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y),
				Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
			min = mid - extent;
			max = mid + extent;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;

		public Vector3 size = Vector3.one;

		internal override void Box(out Vector3 min, out Vector3 max)
		{
			Enclose(center, size, out min, out max);
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;

		public float radius = 0.5f;

		internal override void Box(out Vector3 min, out Vector3 max)
		{
			Vector3 mid = transform.TransformPoint(center);
			Vector3 extent = Vector3.one * radius;
			min = mid - extent;
			max = mid + extent;
		}

		internal override bool Sphere(out Vector3 center, out float radius)
		{
			center = transform.TransformPoint(this.center);
			radius = this.radius;
			return true;
		}
	}

	// An upright capsule taken as the box around it; moved by Move, not by a rigidbody.
	public class CharacterController : Collider
	{
		public Vector3 center = Vector3.zero;

		public float radius = 0.5f;

		public float height = 2f;

		internal override bool moving
		{
			get { return true; }
		}

		internal override void Box(out Vector3 min, out Vector3 max)
		{
			Enclose(center, new Vector3(radius * 2f, height, radius * 2f), out min, out max);
		}

		// Moves by motion, then out of every solid collider without a rigidbody that it overlaps.
		public CollisionFlags Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
			CollisionFlags flags = CollisionFlags.None;
			foreach (Collider other in Physics.Colliders())
			{
				if (other.isTrigger || other.gameObject == gameObject || other.moving || Physics.Ignored(this, other))
					continue;
				Vector3 push = Physics.PushOut(this, other);
				if (push == Vector3.zero)
					continue;
				transform.position = transform.position + push;
				if (push.y > 0f)
					flags |= CollisionFlags.Below;
				else if (push.y < 0f)
					flags |= CollisionFlags.Above;
				else
					flags |= CollisionFlags.Sides;
			}
			return flags;
		}
	}
}
