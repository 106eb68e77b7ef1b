// Stand-in for UnityEngine.Rect: a screen rectangle.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Rect
	{
		public float x;
		public float y;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
		}
	}
}
