/*
 * Writes each curve value, already scaled by valueBoost in the base class, into the profile's
 * radial blur factor.
 */
using SLua;

namespace RENVEVIK.PostProcessing
{
    [CustomLuaClass]
    public class RadialBlurFactorValueChanger : CurveValueChangerBase
    {
        protected override void SetValue(PostProcessingProfile profile, float value)
        {
            profile.radialBlur.settings.blurFactor = value;
        }
    }
}
