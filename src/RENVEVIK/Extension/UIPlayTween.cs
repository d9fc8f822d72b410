using UnityEngine;

namespace RENVEVIK.Extension
{
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay,
		IgnoreDisabledState,
	}

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Plays the tweens of tweenTarget (this object when none is set) in playDirection.
	/// </summary>
	public class UIPlayTween : MonoBehaviour
	{
		public GameObject tweenTarget;
		public Direction playDirection = Direction.Forward;
		public bool resetOnPlay = false;
		public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
		public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;

		GameObject mTarget;
		int mActive = 0;

		public void Play()
		{
			mTarget = tweenTarget == null ? gameObject : tweenTarget;
			if (!mTarget.activeInHierarchy)
			{
				// An inactive target is left alone, switched on first, or has its tweens set to
				// play once it is back.
				if (ifDisabledOnPlay == EnableCondition.DoNothing)
				{
					return;
				}
				if (ifDisabledOnPlay == EnableCondition.EnableThenPlay)
				{
					mTarget.SetActive(true);
				}
			}
			UITweener[] tweens = mTarget.GetComponents<UITweener>();
			mActive = tweens.Length;
			foreach (UITweener tw in tweens)
			{
				if (playDirection == Direction.Toggle)
				{
					tw.Toggle();
				}
				else
				{
					tw.Play(playDirection == Direction.Forward);
				}
				if (resetOnPlay)
				{
					tw.ResetToBeginning();
				}
				tw.onFinished -= OnFinished;
				tw.onFinished += OnFinished;
			}
		}

		/// <summary>
		/// When the last tween ends, switches the target off if it ended the way
		/// disableWhenFinished names: forward at 'to', reverse at 'from'.
		/// </summary>
		void OnFinished(UITweener tween)
		{
			tween.onFinished -= OnFinished;
			if (--mActive == 0 && disableWhenFinished == (tween.tweenFactor >= 1f ? DisableCondition.DisableAfterForward : DisableCondition.DisableAfterReverse))
			{
				mTarget.SetActive(false);
			}
		}
	}
}
