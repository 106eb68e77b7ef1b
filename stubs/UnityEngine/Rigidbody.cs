// Stand-in for UnityEngine.Rigidbody: a velocity moved by forces, gravity and drag each physics step.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity = Vector3.zero;

		public float mass = 1f;

		public float drag;

		public bool useGravity = true;

		public bool isKinematic;

		public Vector3 position
		{
			get { return transform.position; }
		}

		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			switch (mode)
			{
				case ForceMode.Force:
					velocity += force / mass * Time.deltaTime;
					break;
				case ForceMode.Acceleration:
					velocity += force * Time.deltaTime;
					break;
				default:
					velocity += force / mass;
					break;
			}
		}

		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			AddForce(transform.TransformDirection(force), mode);
		}

		public void AddRelativeForce(float x, float y, float z, ForceMode mode = ForceMode.Force)
		{
			AddRelativeForce(new Vector3(x, y, z), mode);
		}

		// Bodies do not turn here, so the point of application does not matter.
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
		{
			AddForce(force, mode);
		}

		// Pushes away from the explosion, fading to nothing at radius (a radius of 0 does not fade).
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
		{
			Vector3 away = position - (explosionPosition - Vector3.up * upwardsModifier);
			float distance = away.magnitude;
			if (explosionRadius > 0f && distance > explosionRadius)
				return;
			float fade = explosionRadius > 0f ? 1f - distance / explosionRadius : 1f;
			Vector3 direction = distance > 0f ? away / distance : Vector3.up;
			AddForce(direction * explosionForce * fade, mode);
		}

		// One step: gravity, drag, then the move.
		internal void Step(float dt)
		{
			if (isKinematic)
				return;
			if (useGravity)
				velocity += Physics.gravity * dt;
			velocity *= Mathf.Max(0f, 1f - drag * dt);
			transform.position = transform.position + velocity * dt;
		}
	}
}
