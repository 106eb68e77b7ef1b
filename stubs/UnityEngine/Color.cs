// Stand-in for UnityEngine.Color: only handed to ParticleEmitter.Emit, which draws nothing, so it keeps no value.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Color
	{
		public Color(float r, float g, float b, float a)
		{
		}

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}
}
