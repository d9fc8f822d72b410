/*
 * Tweens the local rotation by blending Euler angles rather than quaternions, so a turn between
 * from and to can exceed 180 degrees, even make a full circle.
 */
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the local rotation through Euler angles, so from 0 to 360 turns a full circle.
	/// </summary>
	public class TweenRotation : UITweener
	{
		public Vector3 from;
		public Vector3 to;

		public Quaternion value
		{
			get { return transform.localRotation; }
			set { transform.localRotation = value; }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			value = Quaternion.Euler(from * (1f - factor) + to * factor);
		}

		public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
		{
			TweenRotation comp = UITweener.Begin<TweenRotation>(go, duration);
			// eulerAngles reads back between 0 and 360, so a turn from 350 to 10 degrees runs back
			// through 340 degrees rather than forward 20.
			comp.from = comp.value.eulerAngles;
			comp.to = rot.eulerAngles;

			if (duration <= 0f)
			{
				comp.Sample(1f, true);
				comp.enabled = false;
			}
			return comp;
		}

		public override void SetStartToCurrentValue() { from = value.eulerAngles; }

		public override void SetEndToCurrentValue() { to = value.eulerAngles; }
	}
}
