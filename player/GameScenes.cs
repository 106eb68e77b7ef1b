// The two game scenes (build indexes 3 and 4), their prefabs, and the Explosion Test scene (5).
using UnityEngine;

public static class GameScenes
{
	public static void BuildHuns()
	{
	}

	public static void BuildClassic()
	{
	}

	public static void BuildExplosionTest()
	{
	}
}
