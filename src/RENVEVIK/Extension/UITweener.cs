using UnityEngine;

namespace RENVEVIK.Extension
{
	/// <summary>
	/// Base of the tweens. Once enabled and past its delay, it moves a factor from 0 to 1 over
	/// duration and hands it to OnUpdate every frame. Once stops at the end, Loop starts over and
	/// PingPong turns back.
	/// </summary>
	public abstract class UITweener : MonoBehaviour
	{
		public enum Method
		{
			Linear,
			EaseIn,
			EaseOut,
			EaseInOut,
		}

		public enum Style
		{
			Once,
			Loop,
			PingPong,
		}

		public delegate void OnFinished(UITweener tween);

		public Method method = Method.Linear;
		public Style style = Style.Once;
		public float delay = 0f;
		public float duration = 1f;
		public OnFinished onFinished;

		bool mStarted = false;
		float mStartTime = 0f;
		float mFactor = 0f;
		// 1 plays toward 'to', -1 back toward 'from'.
		float mSign = 1f;

		/// <summary>
		/// 0 at 'from', 1 at 'to'.
		/// </summary>
		public float tweenFactor { get { return mFactor; } }

		void Update()
		{
			if (!mStarted)
			{
				mStarted = true;
				mStartTime = Time.time + delay;
			}
			if (Time.time < mStartTime)
			{
				return;
			}

			// A zero duration reaches the end in one frame.
			mFactor += duration > 0f ? mSign * Time.deltaTime / duration : mSign;

			if (style == Style.Loop)
			{
				if (mFactor > 1f) mFactor -= 1f;
				else if (mFactor < 0f) mFactor += 1f;
			}
			else if (style == Style.PingPong && (mFactor > 1f || mFactor < 0f))
			{
				// Turns back at either end: 1.2 becomes 0.8, -0.2 becomes 0.2.
				mFactor = mFactor > 1f ? 2f - mFactor : -mFactor;
				mSign = -mSign;
			}
			else if (style == Style.Once && (mSign > 0f ? mFactor >= 1f : mFactor <= 0f))
			{
				mFactor = Mathf.Clamp01(mFactor);
				Sample(mFactor, true);
				enabled = false;
				if (onFinished != null)
				{
					onFinished(this);
				}
				return;
			}
			Sample(mFactor, false);
		}

		/// <summary>
		/// Applies the tween at the given factor, eased by method.
		/// </summary>
		public void Sample(float factor, bool isFinished)
		{
			float val = Mathf.Clamp01(factor);
			if (method == Method.EaseIn) val = val * val;
			else if (method == Method.EaseOut) val = 1f - (1f - val) * (1f - val);
			else if (method == Method.EaseInOut) val = val * val * (3f - 2f * val);
			OnUpdate(val, isFinished);
		}

		/// <summary>
		/// Plays from where the tween stands, toward 'to' or back toward 'from'.
		/// </summary>
		public void Play(bool forward)
		{
			mSign = forward ? 1f : -1f;
			enabled = true;
		}

		/// <summary>
		/// Plays the other way. A tween still at its start plays forward.
		/// </summary>
		public void Toggle()
		{
			Play(mSign < 0f || mFactor <= 0f);
		}

		/// <summary>
		/// Goes back to the start of the current direction, delay included.
		/// </summary>
		public void ResetToBeginning()
		{
			mStarted = false;
			mFactor = mSign < 0f ? 1f : 0f;
			Sample(mFactor, false);
		}

		public virtual void SetStartToCurrentValue() { }

		public virtual void SetEndToCurrentValue() { }

		protected abstract void OnUpdate(float factor, bool isFinished);

		/// <summary>
		/// Adds the tween to go if needed and plays it once forward from the start.
		/// </summary>
		public static T Begin<T>(GameObject go, float duration) where T : UITweener
		{
			T comp = go.GetComponent<T>();
			if (comp == null)
			{
				comp = go.AddComponent<T>();
			}
			comp.mStarted = false;
			comp.mFactor = 0f;
			comp.mSign = 1f;
			comp.style = Style.Once;
			comp.duration = duration;
			comp.enabled = true;
			return comp;
		}
	}
}
