// Stand-in for UnityEngine.Random: one seeded generator, so a run is the same every time.
namespace UnityEngine
{
	public static class Random
	{
		private static System.Random s_Random = new System.Random(1);

		public static int seed
		{
			set
			{
				s_Random = new System.Random(value);
			}
		}

		// 0..1, both ends included.
		public static float value
		{
			get { return (float)(s_Random.Next(0, 0x1000001) / (double)0x1000000); }
		}

		// min included, max excluded; with min > max the result lies in (max, min].
		public static int Range(int min, int max)
		{
			if (min == max)
				return min;
			if (min < max)
				return s_Random.Next(min, max);
			return max + 1 + s_Random.Next(0, min - max);
		}

		// min..max, both ends included.
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}
	}
}
