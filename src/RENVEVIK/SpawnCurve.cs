/*
 * Plays several CurveWrappers side by side on one shared clock. Each update advances the time,
 * clamped to the longest duration, and samples every wrapper at it. Reaching that duration counts
 * one pass and resets the time, and the completion callback fires once the passes run out.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class SpawnCurve
    {
        public delegate void t_onComplete();

        private int _dRepeatCnt;
        private float _dCurrTime;
        private float _dMaxDuration;
        private t_onComplete _cbComplete;
        private CurveWrapper[] _lstCurves;

        public SpawnCurve(CurveWrapper[] lstCurves, t_onComplete cbComplete, int dRepeatCnt = 1)
        {
            _lstCurves = lstCurves;
            _dRepeatCnt = dRepeatCnt;
            _dCurrTime = 0;
            _dMaxDuration = 0;
            _cbComplete = cbComplete;
            for (int i = 0; i < _lstCurves.Length; ++i)
            {
                // Takes the longest duration across all wrappers; for example, 1.5 and 2 give 2.
                // Shorter wrappers keep being sampled past their own end. With no wrappers the
                // maximum stays 0 and every update completes a pass.
                _dMaxDuration = Mathf.Max(_dMaxDuration, _lstCurves[i].dDuration);
            }
        }

        public void OnSpawnUpdate(float dDeltaTime)
        {
            // Clamping makes the time hit the maximum exactly and drops any overshoot, so the
            // subtraction below resets it to 0.
            _dCurrTime = Mathf.Min(_dCurrTime + dDeltaTime, _dMaxDuration);
            for (int i = 0; i < _lstCurves.Length; ++i)
            {
                _lstCurves[i].SetValue(_dCurrTime);
            }

            if (_dCurrTime == _dMaxDuration)
            {
                _dRepeatCnt--;
                _dCurrTime -= _dMaxDuration;
                // Passes continue after the count reaches 0, and the callback fires again at the
                // end of each further pass.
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
