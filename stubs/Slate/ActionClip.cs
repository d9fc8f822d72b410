// Stand-in of the Slate cutscene sequencer for this project: the clips placed on a group's timeline.
using UnityEngine;

namespace Slate
{
	public abstract class ActionClip
	{
		public float startTime;
		public CutsceneGroup parent { get; internal set; }
		int state;	// 0 before the clip, 1 inside it, 2 past its end

		public virtual float length { get { return 0; } set { } }
		public virtual float blendIn { get { return 0; } set { } }
		public virtual float blendOut { get { return 0; } set { } }
		public virtual string info { get { return GetType().Name; } }
		public virtual bool isValid { get { return true; } }
		public float endTime { get { return startTime + length; } }

		protected virtual void OnCreate() { }
		protected virtual void OnEnter() { }
		protected virtual void OnUpdate(float time) { }
		protected virtual void OnExit() { }
		protected virtual void OnReverseEnter() { }
		protected virtual void OnReverse() { }

		// 0 to 1 over blendIn, 1 to 0 over the last blendOut, 1 between.
		protected float GetClipWeight(float time)
		{
			if (time < blendIn)
				return Mathf.Clamp(time / blendIn, 0, 1);
			if (time > length - blendOut)
				return Mathf.Clamp((length - time) / blendOut, 0, 1);
			return 1;
		}

		internal void Create() { OnCreate(); }

		internal void Sample(float time, bool forward)
		{
			if (forward)
			{
				if (state == 0 && time >= startTime)
				{
					state = 1;
					OnEnter();
				}
				if (state == 1 && time < endTime)
					OnUpdate(time - startTime);
				else if (state == 1)
				{
					OnUpdate(length);
					state = 2;
					OnExit();
				}
			}
			else
			{
				if (state == 2 && time < endTime)
				{
					state = 1;
					OnReverseEnter();
				}
				if (state == 1 && time >= startTime)
					OnUpdate(time - startTime);
				else if (state == 1)
				{
					OnUpdate(0);
					state = 0;
					OnReverse();
				}
			}
		}
	}

	public abstract class DirectorActionClip : ActionClip { }

	public abstract class ActorActionClip : ActionClip
	{
		// The group's actor, so a group that resolves its actor itself (LocalPlayerGroup) decides.
		public GameObject actor { get { return parent != null ? parent.actor : null; } }
		public override bool isValid { get { return actor != null; } }
	}
}
