/*
 * Tweens a float shader property, named by dissolveRatioKeyName, on the material of this object's
 * Renderer. OnUpdate blends from and to linearly by the tween factor and writes the result through
 * the value property. value fetches the Renderer's material on first use and caches it. Without a
 * Renderer, reads return 1 and writes are ignored.
 */
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the dissolve ratio of the renderer's material.
	/// </summary>
	[AddComponentMenu("UI/Tween/RENVEVIK/Tween Material Dissolve Ratio")]
	public class TweenMaterialDissolveRatio : UITweener
	{
		//溶解ratio键的变量名
		public string dissolveRatioKeyName = @"_DissolveRatio";

		public float from = 1f;
		public float to;

		private Material cachedMaterial;

		public float value
		{
			get
			{
				InitCachedData();

				if (cachedMaterial == null)
				{
					return 1f;
				}

				return cachedMaterial.GetFloat(dissolveRatioKeyName);
			}
			set
			{
				InitCachedData();

				if (cachedMaterial == null)
				{
					return;
				}

				cachedMaterial.SetFloat(dissolveRatioKeyName, value);
			}
		}

		private void InitCachedData()
		{
			if (cachedMaterial != null)
			{
				return;
			}

			var renderer = gameObject.GetComponent<Renderer>();

			if (renderer != null)
			{
				// The material is cached only once it is found, so objects without a Renderer try
				// the lookup again on each access.
				cachedMaterial = renderer.material;
			}
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			// Example: from 1, to 0 and factor 0.25 give 1 × 0.75 + 0 × 0.25 = 0.75.
			value = from * (1f - factor) + to * factor;
		}

		/// <summary>
		/// Static show method.
		/// </summary>
		public static TweenMaterialDissolveRatio Begin(GameObject go, float duration, float targetRatio)
		{
			TweenMaterialDissolveRatio comp = UITweener.Begin<TweenMaterialDissolveRatio>(go, duration);
			// The tween starts from the material's current value, so a new Begin continues from
			// wherever an earlier tween left off.
			comp.from = comp.value;
			comp.to = targetRatio;

			// With zero or negative duration the target is applied at once and the component is
			// disabled, so no frames are animated.
			if (duration <= 0f)
			{
				comp.Sample(1f, true);
				comp.enabled = false;
			}
			return comp;
		}

		[ContextMenu("Set 'From' to current value")]
		public override void SetStartToCurrentValue() { from = value; }

		[ContextMenu("Set 'To' to current value")]
		public override void SetEndToCurrentValue() { to = value; }

		[ContextMenu("Assume value of 'From'")]
		void SetCurrentValueToStart() { value = from; }

		[ContextMenu("Assume value of 'To'")]
		void SetCurrentValueToEnd() { value = to; }
	}
}
