// Stand-in for the Standard Assets' Noise: one-dimensional gradient noise, smooth, in -1..1.
using System;

public class Noise
{
	private readonly float[] gradients = new float[256];

	public Noise() : this(0)
	{
	}

	public Noise(int seed)
	{
		System.Random random = new System.Random(seed);
		for (int i = 0; i < gradients.Length; i++)
		{
			gradients[i] = (float)(random.NextDouble() * 2.0 - 1.0);
		}
	}

	// Smooth value at x: each whole number has its own slope, eased between them.
	public float Sample(float x)
	{
		int i = (int)Math.Floor(x);
		float t = x - i;
		float g0 = gradients[i & 255];
		float g1 = gradients[(i + 1) & 255];
		float fade = t * t * t * (t * (t * 6f - 15f) + 10f);
		float a = g0 * t;
		float b = g1 * (t - 1f);
		// a and b lie in -1..1 and meet halfway at most 0.5 apart from zero, so doubling keeps -1..1.
		return Math.Clamp((a + (b - a) * fade) * 2f, -1f, 1f);
	}
}
