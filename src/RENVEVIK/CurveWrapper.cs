/*
 * Keeps a fixed number of parallel AnimationCurves that are built and sampled together. Each add
 * call puts one key on every curve, taking value i for curve i. SetValue evaluates all curves at
 * one time and passes the values to the callback given at construction. The _d variants place keys
 * at an offset after each curve's last key rather than at an absolute time. The linear variants
 * set tangents so the segment up to the new key is straight. Total duration is the first curve's
 * last key time multiplied by the repeat count.
 */
using System.Collections.Generic;
using UnityEngine;

using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class CurveWrapper
    {
        public delegate void t_onValue(float[] v);
        private t_onValue onValue;
        private List<AnimationCurve> lstCurves;
        /// <summary>
        /// Scales dDuration, and SetRepeat also switches the curves to looping.
        /// </summary>
        private int _dRepeatCnt;

        private float[] tmpValue;

        /// <summary>
        /// cnt fixes how many curves exist; every later values array needs at least cnt entries.
        /// </summary>
        public CurveWrapper(int cnt, t_onValue cbValue)
        {
            lstCurves = new List<AnimationCurve>();
            onValue = cbValue;
            _dRepeatCnt = 1;
            for (int i = 0; i < cnt; ++i)
            {
                lstCurves.Add(new AnimationCurve());
            }
        }

        public int dRepeatCnt
        {
            get { return _dRepeatCnt; }
        }

        public void SetRepeat(int dRepeatCnt)
        {
            _dRepeatCnt = dRepeatCnt;
            // A count of zero or less is still stored, which makes dDuration zero or negative, but
            // the wrap modes are left unchanged.
            if (dRepeatCnt > 0)
            {
                for (int i = 0; i < lstCurves.Count; ++i)
                {
                    // With Loop wrapping, evaluating past the last key restarts from the first
                    // key, so sampling beyond one duration replays the curve.
                    lstCurves[i].postWrapMode = WrapMode.Loop;
                    lstCurves[i].preWrapMode = WrapMode.Loop;
                }
            }
        }

        /// <summary>
        /// Appends a key joined to the current last key by a straight segment.
        /// </summary>
        private void addOneLinearKeyFrame(AnimationCurve curve, float time, float value)
        {
            Keyframe frame = new Keyframe(time, value);
            if (curve.length > 0)
            {
                Keyframe lastframe = curve.keys[curve.length - 1];

                // This is the slope from the last key to the new one; for example, last key (1,2)
                // and new key (3,6) give 2. Using it as both the old out tangent and the new in
                // tangent makes the segment straight. The last key is the latest in time, so this
                // only links neighbours when the new time lies after it. Equal times divide by
                // zero.
                float inTan = (value - lastframe.value) / (time - lastframe.time);
                lastframe.outTangent = inTan;
                frame.inTangent = inTan;
                // Keyframe is a struct copy, so the edited tangent takes effect only after MoveKey
                // writes it back at the same index.
                curve.MoveKey(curve.length - 1, lastframe);
            }
            curve.AddKey(frame);
        }

        /// <summary>
        /// Places the key deltaTime after the curve's last key, or at deltaTime itself on an empty
        /// curve. For example, a last key at 1.5 with a delta of 0.5 lands at 2.
        /// </summary>
        private void addOneLinearKeyFrame_d(AnimationCurve curve, float deltaTime, float value)
        {
            float time = 0;
            if (curve.length > 0)
            {
                time = curve.keys[curve.length - 1].time + deltaTime;
            }
            else
            {
                time = deltaTime;
            }
            addOneLinearKeyFrame(curve, time, value);
        }

        /// <summary>
        /// The default tangents of 0 give a flat slope at the key.
        /// </summary>
        private void addOneKeyFrame(AnimationCurve curve, float time, float value, float inTangent = 0, float outTangent = 0)
        {
            Keyframe frame = new Keyframe(time, value, inTangent, outTangent);
            curve.AddKey(frame);
        }

        private void addOneKeyFrame_d(AnimationCurve curve, float deltaTime, float value, float inTangent = 0, float outTangent = 0)
        {
            float time = 0;
            if (curve.length > 0)
            {
                time = curve.keys[curve.length - 1].time + deltaTime;
            }
            else
            {
                time = deltaTime;
            }
            addOneKeyFrame(curve, time, value, inTangent, outTangent);
        }

        /// <summary>
        /// The loop runs over lstCurves.Count, so extra values are ignored and too few values
        /// throw.
        /// </summary>
        public void addLinearKeyFrame(float time, float[] lstValues)
        {
            for (int i = 0; i < lstCurves.Count; ++i)
            {
                addOneLinearKeyFrame(lstCurves[i], time, lstValues[i]);
            }
        }

        public void addLinearKeyFrame_d(float time, float[] lstValues)
        {
            for (int i = 0; i < lstCurves.Count; ++i)
            {
                addOneLinearKeyFrame_d(lstCurves[i], time, lstValues[i]);
            }
        }

        public void addKeyFrame(float time, float[] lstValues, float inTangent = 0, float outTangent = 0)
        {
            for (int i = 0; i < lstCurves.Count; ++i)
            {
                addOneKeyFrame(lstCurves[i], time, lstValues[i], inTangent, outTangent);
            }
        }

        /// <summary>
        /// Each curve is offset from its own last key, so curves whose last keys differ receive
        /// keys at different times.
        /// </summary>
        public void addKeyFrame_d(float deltaTime, float[] lstValues, float inTangent = 0, float outTangent = 0)
        {
            for (int i = 0; i < lstCurves.Count; ++i)
            {
                addOneKeyFrame_d(lstCurves[i], deltaTime, lstValues[i], inTangent, outTangent);
            }
        }

        /// <summary>
        /// A new array is built on each call and handed to the callback.
        /// </summary>
        public void SetValue(float time)
        {
            List<float> vs = new List<float>();
            for (int i = 0; i < lstCurves.Count; ++i)
            {
                vs.Add(lstCurves[i].Evaluate(time));
            }
            onValue(vs.ToArray());
        }

        /// <summary>
        /// For example, a last key at 2 with a repeat count of 3 gives 6.
        /// </summary>
        public float dDuration
        {
            get { return dOneDuration * dRepeatCnt; }
        }

        /// <summary>
        /// This is the time of the first curve's last key, measured from 0 rather than from the
        /// first key; the other curves are not checked. It throws if there is no curve or the first
        /// curve has no keys.
        /// </summary>
        public float dOneDuration
        {
            get
            {
                AnimationCurve curve = lstCurves[0];
                return curve.keys[curve.keys.Length - 1].time;
            }
        }
    }
}
