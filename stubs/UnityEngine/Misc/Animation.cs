// Stand-in of the Unity engine for this project: Animator and legacy Animation, holding the states a host sets and the calls made.
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		// Read-only in the engine; the host sets it here.
		public float length { get; set; }
	}

	public class RuntimeAnimatorController : Object
	{
		internal readonly List<List<AnimationClip>> layers = new List<List<AnimationClip>>();

		public AnimationClip[] animationClips
		{
			get { var all = new List<AnimationClip>(); foreach (var l in layers) all.AddRange(l); return all.ToArray(); }
		}

		// Stand-in only: adds a state named after the clip to a layer (the engine builds these in the editor).
		public void AddState(int layer, AnimationClip clip)
		{
			while (layers.Count <= layer) layers.Add(new List<AnimationClip>());
			layers[layer].Add(clip);
		}
	}

	public struct AnimatorStateInfo
	{
		internal AnimationClip clip;
		internal float time;

		public int shortNameHash { get { return clip == null ? 0 : Animator.StringToHash(clip.name); } }
		public float length { get { return clip == null ? 0f : clip.length; } }
		public float normalizedTime { get { return clip == null || clip.length <= 0f ? 0f : time / clip.length; } }
	}

	// A state plays from the time it was entered; a cross-fade makes the target the next state until the fade has run.
	public class Animator : Behaviour
	{
		class Layer { public AnimationClip current, next; public float currentStart, nextStart, fadeEnd; }

		readonly Dictionary<int, Layer> playing = new Dictionary<int, Layer>();
		float clock, seen;
		float speedValue = 1f;

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		// Stand-in only: the states asked for by Play and CrossFade, in order.
		public readonly List<string> played = new List<string>();

		public float speed { get { return speedValue; } set { Sync(); speedValue = value; } }
		public int layerCount { get { return runtimeAnimatorController == null ? 0 : runtimeAnimatorController.layers.Count; } }

		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in Encoding.UTF8.GetBytes(name))
			{
				crc ^= b;
				for (int i = 0; i < 8; i++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			return (int)~crc;
		}

		public bool HasState(int layerIndex, int stateID) { return Find(layerIndex, stateID) != null; }

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			played.Add(stateName);
			var clip = Resolve(stateName, ref layer);
			if (clip == null) return;
			var l = Get(layer);
			float now = Now();
			if (l.current != clip || !float.IsNegativeInfinity(normalizedTime))
				l.currentStart = now - (float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime * clip.length);
			l.current = clip;
			l.next = null;
		}

		public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity)
		{
			played.Add(stateName);
			var clip = Resolve(stateName, ref layer);
			if (clip == null) return;
			var l = Get(layer);
			float now = Now();
			l.next = clip;
			l.nextStart = now - (float.IsNegativeInfinity(normalizedTimeOffset) ? 0f : normalizedTimeOffset * clip.length);
			l.fadeEnd = now + normalizedTransitionDuration * l.current.length;
		}

		// Advances the states by deltaTime scaled by speed, besides the frames that pass.
		public void Update(float deltaTime) { Sync(); clock += deltaTime * speedValue; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			var l = Get(layerIndex);
			return new AnimatorStateInfo { clip = l.current, time = Now() - l.currentStart };
		}

		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
		{
			var l = Get(layerIndex);
			return l.next == null ? new AnimatorStateInfo() : new AnimatorStateInfo { clip = l.next, time = Now() - l.nextStart };
		}

		void Sync()
		{
			if (isActiveAndEnabled) clock += (Time.time - seen) * speedValue;
			seen = Time.time;
		}

		float Now()
		{
			Sync();
			foreach (var l in playing.Values)
				if (l.next != null && clock >= l.fadeEnd) { l.current = l.next; l.currentStart = l.nextStart; l.next = null; }
			return clock;
		}

		// A layer starts in its first state, as in its default state.
		Layer Get(int layer)
		{
			Layer l;
			if (!playing.TryGetValue(layer, out l))
			{
				playing[layer] = l = new Layer { currentStart = Now() };
				if (layer >= 0 && layer < layerCount && runtimeAnimatorController.layers[layer].Count > 0) l.current = runtimeAnimatorController.layers[layer][0];
			}
			Now();
			return l;
		}

		AnimationClip Find(int layer, int hash)
		{
			if (layer < 0 || layer >= layerCount) return null;
			return runtimeAnimatorController.layers[layer].Find(c => StringToHash(c.name) == hash);
		}

		// Layer -1 means the first layer that holds the state.
		AnimationClip Resolve(string stateName, ref int layer)
		{
			int hash = StringToHash(stateName);
			if (layer >= 0) return Find(layer, hash);
			for (layer = 0; layer < layerCount; layer++)
			{
				var clip = Find(layer, hash);
				if (clip != null) return clip;
			}
			return null;
		}
	}

	public class AnimationState
	{
		public AnimationClip clip { get; internal set; }
		public string name { get; internal set; }
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public float length { get { return clip == null ? 0f : clip.length; } }
	}

	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		public AnimationClip clip { get; set; }
		// Stand-in only: the states asked for by Play and CrossFade, in order.
		public readonly List<string> played = new List<string>();

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

		public void AddClip(AnimationClip clip, string newName)
		{
			var s = this[newName];
			if (s == null) states.Add(s = new AnimationState { name = newName });
			s.clip = clip;
		}

		public void CrossFade(string animation) { played.Add(animation); }

		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
	}
}
