// Stand-in for UnityEngine's renderer, materials, textures and the legacy particle emitter: values only, no drawing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;

		bool instanced;

		/// <summary>The renderer's own copy of its shared material, made on first use.</summary>
		public Material material
		{
			get
			{
				if (!instanced)
				{
					sharedMaterial = new Material { name = sharedMaterial ? sharedMaterial.name : string.Empty, mainTextureOffset = sharedMaterial ? sharedMaterial.mainTextureOffset : Vector2.zero };
					instanced = true;
				}
				return sharedMaterial;
			}
		}
	}

	/// <summary>Keeps live particles: one a frame while emit is on, one per Emit call; each dies after its energy.</summary>
	public class ParticleEmitter : Component
	{
		public bool emit = true;

		public float minEnergy = 1f;

		public float maxEnergy = 1f;

		readonly List<float> deaths = new List<float>();

		public int particleCount
		{
			get { return deaths.Count; }
		}

		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color)
		{
			deaths.Add(Time.time + energy);
		}

		internal void Tick()
		{
			deaths.RemoveAll(t => t <= Time.time);
			if (emit)
				deaths.Add(Time.time + Random.Range(minEnergy, maxEnergy));
		}
	}
}
