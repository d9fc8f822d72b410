// Stand-in of the Slate cutscene sequencer for this project: groups of clips and their actor.
using System.Collections.Generic;
using UnityEngine;

namespace Slate
{
	public abstract class CutsceneGroup : MonoBehaviour
	{
		public List<ActionClip> clips = new List<ActionClip>();
		public bool isActive = true;
		public Cutscene root { get; internal set; }
		public abstract GameObject actor { get; set; }

		// Adds a clip at startTime, as the editor does when a clip is created on the timeline.
		public T AddAction<T>(float startTime) where T : ActionClip, new()
		{
			var clip = new T();
			clip.parent = this;
			clip.startTime = startTime;
			clips.Add(clip);
			clip.Create();
			return clip;
		}
	}

	public enum ActorReferenceMode { UseOriginal, UseInstanceHideOriginal }

	public class ActorGroup : CutsceneGroup
	{
		[SerializeField] GameObject _actor;
		public ActorReferenceMode referenceMode;
		public override GameObject actor { get { return _actor; } set { _actor = value; } }
	}
}
