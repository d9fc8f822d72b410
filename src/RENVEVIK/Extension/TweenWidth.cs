/*
 * Tweens a RectTransform's width through sizeDelta.x and keeps its height. Begin takes the
 * RectTransform and a whole-number target width.
 */
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the RectTransform's width (sizeDelta.x).
	/// </summary>
	public class TweenWidth : UITweener
	{
		public float from;
		public float to;

		public RectTransform cachedRect { get { return transform as RectTransform; } }

		public float value
		{
			get { return cachedRect.sizeDelta.x; }
			// sizeDelta is a struct, so a new one is built from the new x and the old y. Under
			// stretched anchors, sizeDelta is the size beyond the anchors rather than the full
			// width.
			set { cachedRect.sizeDelta = new Vector2(value, cachedRect.sizeDelta.y); }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			value = from * (1f - factor) + to * factor;
		}

		public static TweenWidth Begin(RectTransform rect, float duration, int width)
		{
			TweenWidth comp = UITweener.Begin<TweenWidth>(rect.gameObject, duration);
			comp.from = comp.value;
			comp.to = width;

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
