/*
 * Fades the volume of the AudioSource on the same object from its current level to a target, with
 * both ends 1 by default. UITweener supplies the eased factor.
 */
using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Tween the AudioSource's volume.
	/// </summary>
	public class TweenVolume : UITweener
	{
		public float from = 1f;
		public float to = 1f;

		AudioSource mAudioSource;

		public AudioSource audioSource
		{
			get
			{
				if (mAudioSource == null)
				{
					mAudioSource = GetComponent<AudioSource>();
				}
				return mAudioSource;
			}
		}

		public float value
		{
			get { return audioSource.volume; }
			set { audioSource.volume = value; }
		}

		protected override void OnUpdate(float factor, bool isFinished)
		{
			// A linear blend: from 1 to 0 at factor 0.3 gives 0.7.
			value = from * (1f - factor) + to * factor;
		}

		public static TweenVolume Begin(GameObject go, float duration, float targetVolume)
		{
			TweenVolume comp = UITweener.Begin<TweenVolume>(go, duration);
			comp.from = comp.value;
			comp.to = targetVolume;

			// A zero or negative duration sets the volume at once and leaves the tween disabled.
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
