/*
 * Vignette settings: a mask texture and an opacity from 0 to 1, fully opaque by default.
 */
using System;
using UnityEngine;

namespace RENVEVIK.PostProcessing
{
    [Serializable]
    public class VignetteModel : PostProcessingModel<VignetteModel.Settings>
    {
        [Serializable]
        public class Settings
        {
            public Texture mask;

            [Range(0f, 1f)]
            public float opacity = 1f;
        }
    }
}
