/*
 * Tweens a RectTransform's height through sizeDelta.y and keeps its width. Begin takes the
 * RectTransform itself and a whole-number target height.
 */
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the RectTransform's height (sizeDelta.y).
	/// </summary>
	public class TweenHeight : UITweener
	{
		public float from;
		public float to;

		public RectTransform cachedRect { get { return transform as RectTransform; } }

		public float value
		{
			get { return cachedRect.sizeDelta.y; }
			// sizeDelta is a struct, so it is rebuilt from the old x and the new y.
			set { cachedRect.sizeDelta = new Vector2(cachedRect.sizeDelta.x, value); }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			value = from * (1f - factor) + to * factor;
		}

		public static TweenHeight Begin(RectTransform rect, float duration, int height)
		{
			TweenHeight comp = UITweener.Begin<TweenHeight>(rect.gameObject, duration);
			comp.from = comp.value;
			// The int height widens to float, so the target is a whole number of units.
			comp.to = height;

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
