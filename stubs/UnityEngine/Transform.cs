// Stand-in for UnityEngine.Transform: a pose with a parent, without scale.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Transform : Component
	{
		public Vector3 localPosition = Vector3.zero;

		public Quaternion localRotation = Quaternion.identity;

		internal Transform parent_;

		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parent_; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parent_ != null)
					parent_.children.Remove(this);
				parent_ = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parent_ == null ? localPosition : parent_.TransformPoint(localPosition); }
			set { localPosition = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * (value - parent_.position); }
		}

		public Quaternion rotation
		{
			get { return parent_ == null ? localRotation : parent_.rotation * localRotation; }
			set { localRotation = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
		}

		public Vector3 forward
		{
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * point;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			// The stub ignores relativeTo and always turns about the local axes, as Unity does for
			// Space.Self; for Space.World, Unity turns about the world axes instead.
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray())
				child.parent = null;
		}
	}
}
