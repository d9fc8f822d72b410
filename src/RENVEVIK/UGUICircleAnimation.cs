/*
 * Spins the RectTransform about z by angleAdd degrees each frame while isPlaying is set, and Start
 * begins play when autoPlay is on. Every control method only toggles that flag, so Stop and Rewind
 * leave the current angle as it is.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENVEVIK
{
	[RequireComponent(typeof(Image))]
	public class UGUICircleAnimation : MonoBehaviour
	{
		#region Fields

		Image imageSource;
		RectTransform rectTransform;

		/// <summary>
		/// 是否播放动画
		/// </summary>
		public bool isPlaying = false;
		public bool autoPlay = true;

		public int angleAdd = 1;
		#endregion

		#region Unity Methods

		void Awake()
		{
			imageSource = GetComponent<Image>();
			rectTransform = GetComponent<RectTransform>();
		}

		void Start()
		{
			if (autoPlay)
			{
				Play();
			}
			else
			{
				isPlaying = false;
			}

		}
		#endregion

		#region Public Methods

		public void Play()
		{
			isPlaying = true;
		}

		void Update()
		{
			if (false == isPlaying)
			{
				return;
			}

			Vector3 eulerAngles = rectTransform.eulerAngles;

			// The step is per frame, not scaled by time. Example: angleAdd 1 at 60 frames per
			// second turns 60 degrees each second.
			float angle = eulerAngles.z + angleAdd;

			rectTransform.eulerAngles = new Vector3(eulerAngles.x, eulerAngles.y, angle);
		}

		/// <summary>
		/// 暂停动画
		/// </summary>
		public void Pause()
		{
			isPlaying = false;
		}

		/// <summary>
		/// 继续
		/// </summary>
		public void Resume()
		{
			if (false == isPlaying)
			{
				isPlaying = true;
			}
		}

		/// <summary>
		/// 停止
		/// </summary>
		public void Stop()
		{
			isPlaying = false;
		}

		/// <summary>
		/// 重播
		/// </summary>
		public void Rewind()
		{
			Play();
		}
		#endregion
	}
}
