/*
 * Moves, turns and scales the object between two other transforms, reading them live each frame so
 * it follows them if they move.
 */
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the position, rotation and scale from one transform's to another's.
	/// </summary>
	public class TweenTransform : UITweener
	{
		public Transform from;
		public Transform to;

		protected override void OnUpdate(float factor, bool isFinished)
		{
			// Position and rotation work in world space, but scale is local scale. from and to are
			// read every frame, so both must stay set while the tween runs.
			transform.position = from.position * (1f - factor) + to.position * factor;
			transform.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
			transform.localScale = from.localScale * (1f - factor) + to.localScale * factor;
		}

		public static TweenTransform Begin(GameObject go, float duration, Transform from, Transform to)
		{
			TweenTransform comp = UITweener.Begin<TweenTransform>(go, duration);
			comp.from = from;
			comp.to = to;

			if (duration <= 0f)
			{
				comp.Sample(1f, true);
				comp.enabled = false;
			}
			return comp;
		}
	}
}
