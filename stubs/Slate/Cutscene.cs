// Stand-in of the Slate cutscene sequencer for this project: the cutscene and its time sampler.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Slate
{
	public class Cutscene : MonoBehaviour
	{
		public static event Action<Cutscene> OnCutsceneStarted;
		public static event Action<Cutscene> OnCutsceneStopped;

		public List<CutsceneGroup> groups = new List<CutsceneGroup>();
		public float length;
		float currentTime;
		bool playing;
		Action onStop;

		public void Play(Action callback)
		{
			if (playing)
				return;
			onStop = callback;
			playing = true;
			if (OnCutsceneStarted != null)
				OnCutsceneStarted(this);
			Sample(0);
		}

		public void Stop()
		{
			if (!playing)
				return;
			playing = false;
			if (OnCutsceneStopped != null)
				OnCutsceneStopped(this);
			var callback = onStop;
			onStop = null;
			if (callback != null)
				callback();
		}

		void Update()
		{
			if (!playing)
				return;
			Sample(Mathf.Min(currentTime + Time.deltaTime, length));
			if (currentTime >= length)
				Stop();
		}

		// Moves the cutscene to time: forward in start order, backward in reverse order,
		// skipping inactive groups and invalid clips at the moment they are reached.
		public void Sample(float time)
		{
			var clips = new List<ActionClip>();
			foreach (var group in groups)
			{
				group.root = this;
				foreach (var clip in group.clips)
				{
					clip.parent = group;
					clips.Add(clip);
				}
			}
			bool forward = time >= currentTime;
			foreach (var clip in forward ? clips.OrderBy(c => c.startTime) : clips.OrderByDescending(c => c.startTime))
				if (clip.parent.isActive && clip.isValid)
					clip.Sample(time, forward);
			currentTime = time;
		}
	}
}
