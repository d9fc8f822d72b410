// Stand-in of the Unity engine for this project: AnimationCurve, Keyframe and WrapMode.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Clamp = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8,
	}

	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;

		public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }
		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}
	}

	// Keys kept sorted by time; between two keys the value follows the cubic Hermite spline of
	// their values and tangents; outside them the wrap modes apply.
	public class AnimationCurve
	{
		readonly List<Keyframe> m_Keys = new List<Keyframe>();

		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		public WrapMode preWrapMode { get; set; }
		public WrapMode postWrapMode { get; set; }

		public Keyframe[] keys
		{
			get { return m_Keys.ToArray(); }
			set
			{
				m_Keys.Clear();
				foreach (Keyframe k in value)
					AddKey(k);
			}
		}

		public int length { get { return m_Keys.Count; } }

		// Answers the new key's index, or -1 when a key already sits at that time.
		public int AddKey(Keyframe key)
		{
			int i = 0;
			while (i < m_Keys.Count && m_Keys[i].time < key.time)
				i++;
			if (i < m_Keys.Count && m_Keys[i].time == key.time)
				return -1;
			m_Keys.Insert(i, key);
			return i;
		}

		// Replaces the key at index; where another key already sits at key.time, the new key takes
		// the old key's time. Answers where it now sits.
		public int MoveKey(int index, Keyframe key)
		{
			float oldTime = m_Keys[index].time;
			m_Keys.RemoveAt(index);
			int i = AddKey(key);
			if (i >= 0)
				return i;
			key.time = oldTime;
			return AddKey(key);
		}

		public float Evaluate(float time)
		{
			int n = m_Keys.Count;
			if (n == 0)
				return 0f;
			float first = m_Keys[0].time, last = m_Keys[n - 1].time;
			if (time < first)
				time = Wrap(preWrapMode, time, first, last);
			else if (time > last)
				time = Wrap(postWrapMode, time, first, last);
			if (time <= first)
				return m_Keys[0].value;
			if (time >= last)
				return m_Keys[n - 1].value;
			int i = 1;
			while (m_Keys[i].time < time)
				i++;
			return Hermite(m_Keys[i - 1], m_Keys[i], time);
		}

		static float Wrap(WrapMode mode, float time, float first, float last)
		{
			float span = last - first;
			if (span <= 0f)
				return first;
			if (mode == WrapMode.Loop)
				return first + Mathf.Repeat(time - first, span);
			if (mode == WrapMode.PingPong)
				return first + Mathf.PingPong(time - first, span);
			return time;
		}

		static float Hermite(Keyframe k0, Keyframe k1, float time)
		{
			if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent))
				return k0.value;
			float dt = k1.time - k0.time;
			float s = (time - k0.time) / dt, s2 = s * s, s3 = s2 * s;
			return (2f * s3 - 3f * s2 + 1f) * k0.value + (s3 - 2f * s2 + s) * k0.outTangent * dt
				+ (-2f * s3 + 3f * s2) * k1.value + (s3 - s2) * k1.inTangent * dt;
		}
	}
}
