/*
 * Builds an AnimationCurve from a flat float array and samples several curves at one time.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class CurveData
    {
        public static AnimationCurve CreateAnimationCurve(float[] data)
        {
            var curve = new AnimationCurve();
            // Data is read in groups of four: time, value, in tangent, out tangent. For example,
            // {0,0,0,1, 1,2,1,0} gives keys (0,0) and (1,2). A length that is not a multiple of
            // four throws on the last group.
            for (int i=0;i<data.Length; i=i+4)
            {
                curve.AddKey(new Keyframe(data[i], data[i + 1], data[i + 2], data[i + 3]));
            }
            return curve;
        }

        public static float[] Evaluate(AnimationCurve[] curves, float time)
        {
             // Result entry i holds the value of curve i.
             float[] v = new float[curves.Length];
            for (int i = 0; i < curves.Length; i++)
            {
                v[i] = curves[i].Evaluate(time);
            }
            return v;
        }
    }
}
