// Stand-in of the Unity engine for this project: Random, drawn from a System.Random.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random s_Rng = new System.Random();

		// In [0, 1], both ends included.
		public static float value { get { return s_Rng.Next(0x1000001) / (float)0x1000000; } }

		// min and max included.
		public static float Range(float min, float max) { return min + (max - min) * value; }

		// min included, max excluded; answers min when the range is empty.
		public static int Range(int min, int max) { return max > min ? s_Rng.Next(min, max) : min; }
	}
}
