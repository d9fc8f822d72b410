/*
 * Fades a Graphic by tweening only the alpha of its color, leaving red, green and blue as they
 * are. UITweener feeds the eased factor into OnUpdate, and Begin starts the fade from the current
 * alpha.
 */
using UnityEngine.UI;
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the alpha of the Graphic's color.
	/// </summary>
	public class TweenAlpha : UITweener
	{
		public float from = 1f;
		public float to = 1f;

		Graphic mGraphic;

		public Graphic cachedGraphic
		{
			get
			{
				if (mGraphic == null)
				{
					mGraphic = GetComponent<Graphic>();
				}
				return mGraphic;
			}
		}

		public float value
		{
			get { return cachedGraphic.color.a; }
			// Color is a struct, so a copy is changed and then written back whole.
			set { Color c = cachedGraphic.color; c.a = value; cachedGraphic.color = c; }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			value = from * (1f - factor) + to * factor;
		}

		public static TweenAlpha Begin(GameObject go, float duration, float alpha)
		{
			TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
			comp.from = comp.value;
			comp.to = alpha;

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
