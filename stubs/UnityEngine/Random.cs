// Stand-in for UnityEngine.Random: Range(int, int) excludes its top, Range(float, float) includes it.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random rng = new System.Random();
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}
}
