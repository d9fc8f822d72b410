// Stand-in of the Slate cutscene sequencer for this project: transform helpers of its parameters.
using UnityEngine;

namespace Slate
{
	public enum TransformSpace { WorldSpace, LocalSpace }

	public interface ITransformableHelperParameter { }

	public static class TransformExtensions
	{
		public static Vector3 GetLocalEulerAngles(this Transform transform) { return transform.localEulerAngles; }
	}
}
