/*
 * For each configured legacy Animation, pairs its states, in enumeration order, with hold times
 * from clipsDuration, and then cycles through them. Start builds the ClipData list, picks the
 * entry whose clip is the Animation's default clip, and offsets that clip by startTime. Update
 * adds frame time to currDuration and cross-fades to the next entry once the current entry's hold
 * time is passed.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENVEVIK{
	public class SetAnimClipsPlay : MonoBehaviour {

		[System.Serializable]
		public class Data {
			public Animation animation;
			[Range(0f,1f)]
			public float startTime = 0;
			public List<float> clipsDuration;

			[HideInInspector]
			public int currIndex = 0;
			[HideInInspector]
			public float currDuration = 0;

			public List<ClipData> data = new List<ClipData>();            
		}

		public class ClipData{
			public string clipName;
			public float duration;

			public ClipData(string clipName, float duration){
				this.clipName = clipName;
				this.duration = duration;
			}
		}

		[SerializeField]
		public List<Data> animations;

		// Use this for initialization
		void Start () {
			foreach(Data data in animations){
				int index = 0;
				data.currIndex = 0;

				foreach (AnimationState state  in data.animation) {
					// The default clip's position is taken only if a duration exists for it;
					// otherwise the cycle starts at entry 0.
					if (data.animation.clip == state.clip && index < data.clipsDuration.Count) {
						data.currIndex = index;
					}
					if(data.clipsDuration.Count <= index)
						break;
					data.data.Add(new ClipData(state.clip.name,data.clipsDuration[index]));
					index ++;
				}
				// With no durations or no clips there is nothing to play.
				if (data.data.Count == 0)
					continue;

				//start
				ClipData clipData = data.data[data.currIndex];
				AnimationState dState = data.animation[clipData.clipName];
				// The start offset applies only to the starting clip, e.g. 0.25 of a 4-second clip
				// gives 1 second.
				dState.time = dState.clip.length * Mathf.Clamp01(data.startTime);
				data.currDuration = 0;
			}
		}

		// Update is called once per frame
		void Update () {
			foreach(Data data in animations){
				// A single entry never switches, because there is nothing to advance to.
				if (data.data.Count > 1) {
					data.currDuration += Time.deltaTime;

					ClipData clipData = data.data[data.currIndex];
					if (data.currDuration > clipData.duration) {
						data.currDuration = 0;
						// Wraps around: with three entries, index 2 becomes (1+2)%3 = 0.
						data.currIndex = (1 + data.currIndex) % data.data.Count;

						clipData = data.data[data.currIndex];
						data.animation.CrossFade(clipData.clipName);
					}
				}
			}
		}
	}
}
