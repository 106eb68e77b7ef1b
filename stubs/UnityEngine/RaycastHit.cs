// Stand-in for UnityEngine.RaycastHit: where a ray met a collider.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point;

		public Collider collider;

		public Transform transform { get { return collider ? collider.transform : null; } }
	}
}
