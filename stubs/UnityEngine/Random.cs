// Stand-in for the game engine's Random: uniform random numbers from one shared generator.
namespace UnityEngine
{
	public static class Random
	{
		private static readonly System.Random rng = new System.Random();

		public static float Range(float min, float max)
		{
			// 2^24 + 1 evenly spaced values in [0, 1], both ends included.
			float t = rng.Next(0, 16777217) / 16777216f;
			return min + (max - min) * t;
		}

		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
	}
}
