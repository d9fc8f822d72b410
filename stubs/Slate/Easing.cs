// Stand-in of the Slate cutscene sequencer for this project: interpolation between two values.
using UnityEngine;

namespace Slate
{
	public enum EaseType { Linear, QuadraticInOut }

	public static class Easing
	{
		public static float Ease(EaseType type, float from, float to, float t)
		{
			return from + (to - from) * Ease(type, t);
		}

		public static Vector3 Ease(EaseType type, Vector3 from, Vector3 to, float t)
		{
			return from + (to - from) * Ease(type, t);
		}

		static float Ease(EaseType type, float t)
		{
			if (type == EaseType.QuadraticInOut)
				return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
			return t;
		}
	}
}
