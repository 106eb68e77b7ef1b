// Stand-in for UnityEngine.Collision: what OnCollisionEnter learns of the other object.
namespace UnityEngine
{
	public class Collision
	{
		public Collider collider;

		public Rigidbody rigidbody;

		internal Collision(Collider other)
		{
			collider = other;
			rigidbody = other.body;
		}

		public GameObject gameObject { get { return collider.gameObject; } }

		// The other's rigidbody, or its collider when it has none.
		public Component other { get { return rigidbody ? (Component)rigidbody : collider; } }
	}
}
