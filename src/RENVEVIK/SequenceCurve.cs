/*
 * Plays a list of CurveWrappers one after another, driven by per-frame deltas. Each update
 * advances the current wrapper's clock and samples it, then moves to the next wrapper once its
 * duration is reached. After the last wrapper one pass is counted, and the completion callback
 * fires when the passes run out.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class SequenceCurve
    {
        public delegate void t_onComplete();

        private int _dRepeatCnt;
        private int _dCurrIndex;
        private float _dCurrTime;
        private t_onComplete _cbComplete;
        private CurveWrapper[] _lstCurves;

        public SequenceCurve(CurveWrapper[] lstCurves, t_onComplete cbComplete, int dRepeatCnt = 1)
        {
            _lstCurves = lstCurves;
            _dRepeatCnt = dRepeatCnt;
            _dCurrIndex = 0;
            _dCurrTime = 0;
            _cbComplete = cbComplete;
        }

        public void OnSequenceUpdate(float dDeltaTime)
        {
            CurveWrapper curr = _lstCurves[_dCurrIndex];
            float dDuration = curr.dDuration;
            // Clamping lands the time exactly on dDuration so the equality below holds, and any
            // overshoot is dropped rather than carried over. For example, with duration 1, time
            // 0.9 and delta 0.3, the curve is sampled at 1 and the next one starts at 0.
            _dCurrTime = Mathf.Min(_dCurrTime + dDeltaTime, dDuration);
            curr.SetValue(_dCurrTime);
            if (_dCurrTime == dDuration)
            {
                _dCurrIndex += 1;
                _dCurrTime -= dDuration;
            }

            if (_dCurrIndex >= _lstCurves.Length)
            {
                // The index wraps to 0 and the count keeps dropping, so later updates replay the
                // sequence and call the callback again after each further pass.
                _dRepeatCnt--;
                _dCurrIndex = 0;
                if (_dRepeatCnt <= 0)
                {
                    if (_cbComplete != null)
                    {
                        _cbComplete();
                    }
                }
            }
        }
    }
}
