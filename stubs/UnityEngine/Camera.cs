// Stand-in for UnityEngine.Camera: a pose and a field of view that turn screen points into rays and back.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// Vertical field of view in degrees.
		public float fieldOfView = 60f;

		// The camera of the object tagged MainCamera.
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go ? go.camera : null;
			}
		}

		public static Camera mainCamera
		{
			get { return main; }
		}

		// Half the screen's height, in units at distance 1 ahead.
		float Spread
		{
			get { return (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }
		}

		// A ray from the camera through a screen point (pixels, y up from the bottom).
		public Ray ScreenPointToRay(Vector3 position)
		{
			float w = Screen.width;
			float h = Screen.height;
			float x = (position.x / w * 2f - 1f) * Spread * w / h;
			float y = (position.y / h * 2f - 1f) * Spread;
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
		}

		// The screen point (pixels, y up from the bottom) of a world point; z is its distance ahead.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float w = Screen.width;
			float h = Screen.height;
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float x = local.x / local.z / (Spread * w / h);
			float y = local.y / local.z / Spread;
			return new Vector3((x + 1f) * 0.5f * w, (y + 1f) * 0.5f * h, local.z);
		}
	}
}
