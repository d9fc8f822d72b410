/*
 * Bloom settings for the profile: an intensity that defaults to 0.5 and is marked with a minimum
 * of zero.
 */
using System;
using UnityEngine;

namespace RENVEVIK.PostProcessing
{
    [Serializable]
    public class BloomModel : PostProcessingModel<BloomModel.Settings>
    {
        [Serializable]
        public class Settings
        {
            [Min(0f)]
            public float intensity = 0.5f;
        }
    }
}
