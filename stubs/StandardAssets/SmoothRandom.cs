// Stand-in for the Standard Assets' SmoothRandom: a smooth drift in -1..1 per axis over game time.
using UnityEngine;

public class SmoothRandom
{
	private static Noise noise = new Noise(1);

	public static Vector3 GetVector3(float speed)
	{
		float time = Time.time * speed;
		// Each axis reads the noise far from the others, so they drift apart.
		return new Vector3(noise.Sample(time), noise.Sample(time + 57.3f), noise.Sample(time + 131.7f));
	}
}
