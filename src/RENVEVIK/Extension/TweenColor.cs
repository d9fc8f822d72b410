/*
 * Tweens the whole color of a Graphic, with red, green, blue and alpha moving together between
 * from and to. Begin starts from the color it finds, and UITweener supplies the eased factor.
 */
using UnityEngine.UI;
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the Graphic's color.
	/// </summary>
	public class TweenColor : UITweener
	{
		public Color from = Color.white;
		public Color to = Color.white;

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

		public Color value
		{
			get { return cachedGraphic.color; }
			set { cachedGraphic.color = value; }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			// Color.Lerp clamps the factor, so factor 0.5 from white to black gives grey 0.5.
			value = Color.Lerp(from, to, factor);
		}

		public static TweenColor Begin(GameObject go, float duration, Color color)
		{
			TweenColor comp = UITweener.Begin<TweenColor>(go, duration);
			comp.from = comp.value;
			comp.to = color;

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
