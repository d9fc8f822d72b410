/*
 * Plays an AnimationCurve over time and hands each frame's value, times valueBoost, to a subclass
 * that writes it into one field of the behaviour's profile. Time restarts at zero on each enable,
 * and nothing happens while no behaviour or profile is set.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK.PostProcessing
{
    [CustomLuaClass]
    public abstract class CurveValueChangerBase : MonoBridgeImplementData
    {
        public enum PlayMode
        {
            Once,
            Loop,
            PingPong,
        }

        public AnimationCurve curve = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f));
        public float timeLength = 1f;
        public float valueBoost = 1f;
        public PlayMode playMode = PlayMode.Once;
        public PostProcessingBehaviour postProcessing;

        float m_Time;

        void OnEnable()
        {
            m_Time = 0f;
        }

        void Update()
        {
            if (postProcessing == null || postProcessing.profile == null)
                return;

            m_Time += Time.deltaTime;
            // t is elapsed time over timeLength: with timeLength 2, after 3 seconds t is 1.5,
            // which Loop wraps to 0.5, PingPong folds to 0.5 and Once holds at 1.
            float t = m_Time / timeLength;
            if (playMode == PlayMode.Loop)
                t = Mathf.Repeat(t, 1f);
            else if (playMode == PlayMode.PingPong)
                t = Mathf.PingPong(t, 1f);
            else
                t = Mathf.Min(t, 1f);
            SetValue(postProcessing.profile, curve.Evaluate(t) * valueBoost);
        }

        protected abstract void SetValue(PostProcessingProfile profile, float value);
    }
}
