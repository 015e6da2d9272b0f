// Stand-in for Unity's Random (plain: backed by System.Random).
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random s_Rng = new System.Random();

		// Both ends inclusive.
		public static float Range(float minInclusive, float maxInclusive)
		{
			float t;
			lock (s_Rng) t = s_Rng.Next(0x1000001) / (float)0x1000000;
			return minInclusive + (maxInclusive - minInclusive) * t;
		}

		// The upper end is exclusive; an empty range gives min.
		public static int Range(int minInclusive, int maxExclusive)
		{
			if (maxExclusive <= minInclusive) return minInclusive;
			lock (s_Rng) return s_Rng.Next(minInclusive, maxExclusive);
		}
	}
}
