/*
 * Writes each curve value that CurveValueChangerBase plays into the profile's bloom intensity.
 */
using SLua;

namespace RENVEVIK.PostProcessing
{
    [CustomLuaClass]
    public class BloomIntensityValueChanger : CurveValueChangerBase
    {
        protected override void SetValue(PostProcessingProfile profile, float value)
        {
            profile.bloom.settings.intensity = value;
        }
    }
}
