/*
 * On Start, each listed legacy Animation has its first state with a clip moved to startTime times
 * that clip's length; null entries are skipped and later states keep their time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENVEVIK{
	public class SetAnimClipsStartTime : MonoBehaviour {

		[Serializable]
		public class Data {
			public Animation animation;
			[Range(0f,1f)]
			public float startTime = 0;
		}

		[SerializeField]
		public List<Data> animations;

		// Use this for initialization
		void Start () {
			if (animations == null) {
				return;
			}
			foreach(Data data in animations){
				if (data.animation == null)
					continue;
				
				foreach (AnimationState state  in data.animation) {
					if (state == null || state.clip == null)
						continue;

					state.time = state.clip.length * Mathf.Clamp01(data.startTime);
					// Only the first usable state is offset.
					break;
				}
			}
		}
			
	}
}
