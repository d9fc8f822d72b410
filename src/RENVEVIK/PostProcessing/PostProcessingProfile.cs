/*
 * An asset holding one model per effect, each created with its default settings. The value
 * changers write into these models' settings on the profile they are given.
 */
using UnityEngine;

namespace RENVEVIK.PostProcessing
{
    public class PostProcessingProfile : ScriptableObject
    {
        public DepthOfFieldModel depthOfField = new DepthOfFieldModel();
        public RadialBlurModel radialBlur = new RadialBlurModel();
        public UserLutModel userLut = new UserLutModel();
        public VignetteModel vignette = new VignetteModel();
        public BloomModel bloom = new BloomModel();
        public AirDistortModel airDistort = new AirDistortModel();
        public AddBlurRenderTexureModel addBlur = new AddBlurRenderTexureModel();
    }
}
