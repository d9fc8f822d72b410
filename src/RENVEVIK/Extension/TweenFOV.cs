/*
 * Tweens the field of view of the Camera on the same object between from and to. Begin takes the
 * current field of view as the start.
 */
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the Camera's field of view.
	/// </summary>
	public class TweenFOV : UITweener
	{
		public float from;
		public float to;

		Camera mCamera;

		public Camera cachedCamera
		{
			get
			{
				if (mCamera == null)
				{
					mCamera = GetComponent<Camera>();
				}
				return mCamera;
			}
		}

		public float value
		{
			get { return cachedCamera.fieldOfView; }
			set { cachedCamera.fieldOfView = value; }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			value = from * (1f - factor) + to * factor;
		}

		public static TweenFOV Begin(GameObject go, float duration, float fov)
		{
			TweenFOV comp = UITweener.Begin<TweenFOV>(go, duration);
			comp.from = comp.value;
			comp.to = fov;

			// A zero or negative duration sets fov at once and disables the tween, so Update never
			// runs and onFinished is not called.
			if (duration <= 0f)
			{
				comp.Sample(1f, true);
				comp.enabled = false;
			}
			return comp;
		}

		public override void SetStartToCurrentValue() { from = value; }

		public override void SetEndToCurrentValue() { to = value; }
	}
}
