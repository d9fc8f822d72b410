/*
 * Tweens the fillAmount of the Image on the same object from its current fill to a given amount,
 * using the eased factor from UITweener.
 */
using UnityEngine.UI;
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the fill amount of the Image.
	/// </summary>
	public class TweenFill : UITweener
	{
		public float from = 1f;
		public float to = 1f;

		Image mImage;

		public Image cachedImage
		{
			get
			{
				if (mImage == null)
				{
					// The Image is looked up once and kept; while none is found, each use looks
					// again.
					mImage = GetComponent<Image>();
				}
				return mImage;
			}
		}

		public float value
		{
			get { return cachedImage.fillAmount; }
			set { cachedImage.fillAmount = value; }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			// A straight blend: from 1 to 0.2 at factor 0.5 gives 0.6.
			value = from * (1f - factor) + to * factor;
		}

		public static TweenFill Begin(GameObject go, float duration, float fillAmount)
		{
			TweenFill comp = UITweener.Begin<TweenFill>(go, duration);
			comp.from = comp.value;
			comp.to = fillAmount;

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
