/*
 * Collects every legacy Animation under this object and cycles each through its states, in
 * enumeration order, with hold times drawn at random from the shared ranges list. Start draws one
 * duration for each state from the DurationRange at the same position, so different Animations get
 * different timings, and it starts the default clip's entry at a random point. Update adds frame
 * time and cross-fades to the next entry once the current hold time is passed, wrapping around.
 * Animations with a single entry keep playing their clip and never switch.
 */
using UnityEngine;
using System.Collections.Generic;
using RENVEVIK;

public class SetAnimsRandomPlay : MonoBehaviour {

	[System.Serializable]
	public class DurationRange
	{
		public float durationA = 0;
		public float durationB = 0;
	}
		
	[SerializeField]
	public List<DurationRange> ranges;

	private List<Data>animations;

	public class ClipData{
		public string clipName;
		public float duration;

		public ClipData(string clipName, float duration){
			this.clipName = clipName;
			this.duration = duration;
		}
	}

	public class Data {
		public Animation animation;
		public int currIndex = 0;
		public float currDuration = 0;
		public List<ClipData> data = new List<ClipData>();            
	}

	// Use this for initialization
	void Start () {

		animations = new List<Data> ();
		// 随机播放所有Animation里的动画 自动遍历预设下所有的子物体
		Animation[] allAnimation = this.gameObject.GetComponentsInChildren<Animation>();
		foreach (var anim in allAnimation) {
			Data data = new Data ();
			data.animation = anim;
			animations.Add (data);
		}

		foreach(Data data in animations){
			int index = 0;
			data.currIndex = 0;

			foreach (AnimationState state  in data.animation) {
				// The default clip's position is used only when a range exists for it; otherwise
				// the cycle starts at entry 0.
				if (data.animation.clip == state.clip && index < ranges.Count) {
					data.currIndex = index;
				}
				if(ranges.Count <= index)
					break;

				// Drawn once in Start, so each state keeps the same hold time on every cycle.
				float randomDuration = UnityEngine.Random.Range(ranges[index].durationA,ranges[index].durationB);
				data.data.Add(new ClipData(state.clip.name,randomDuration));
				index ++;
			}
			// With no ranges or no clips there is nothing to play.
			if (data.data.Count == 0)
				continue;

          	//播放第一个动画
			ClipData clipData = data.data[data.currIndex];
			AnimationState dState = data.animation[clipData.clipName];
			// Starts between 5% and 95% of the clip, e.g. a draw of 0.5 on a 2-second clip gives 1
			// second.
			dState.time = dState.clip.length * Mathf.Clamp01(UnityEngine.Random.Range(0.05f,0.95f));
			data.currDuration = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Data data in animations){
			if (data.data.Count > 1) {
				data.currDuration += Time.deltaTime;

				ClipData clipData = data.data[data.currIndex];
				if (data.currDuration > clipData.duration) {
					data.currDuration = 0;
					// Wraps around: with two entries, index 1 becomes (1+1)%2 = 0.
					data.currIndex = (1 + data.currIndex) % data.data.Count;

					clipData = data.data[data.currIndex];
					data.animation.CrossFade(clipData.clipName);
				}
			}
		}
		
	}
}
