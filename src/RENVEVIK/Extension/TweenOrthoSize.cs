/*
 * Tweens the orthographic size of the Camera on the same object from its current size to a target,
 * driven by UITweener's eased factor.
 */
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the Camera's orthographic size.
	/// </summary>
	public class TweenOrthoSize : UITweener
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
					// The Camera is looked up once and kept; the lookup repeats only while none is
					// found.
					mCamera = GetComponent<Camera>();
				}
				return mCamera;
			}
		}

		public float value
		{
			get { return cachedCamera.orthographicSize; }
			set { cachedCamera.orthographicSize = value; }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			// A linear blend of the eased factor: from 5 to 3 at factor 0.25 gives 4.5.
			value = from * (1f - factor) + to * factor;
		}

		public static TweenOrthoSize Begin(GameObject go, float duration, float size)
		{
			TweenOrthoSize comp = UITweener.Begin<TweenOrthoSize>(go, duration);
			comp.from = comp.value;
			comp.to = size;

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
