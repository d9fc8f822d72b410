/*
 * Radial blur settings: a factor kept between 0 and 0.99, 0.08 by default, and a centre that
 * defaults to (0.5, 0.5).
 */
using System;
using UnityEngine;

namespace RENVEVIK.PostProcessing
{
    [Serializable]
    public class RadialBlurModel : PostProcessingModel<RadialBlurModel.Settings>
    {
        [Serializable]
        public class Settings
        {
            [Range(0f, 0.99f)]
            public float blurFactor = 0.08f;

            public Vector2 blurCenter = new Vector2(0.5f, 0.5f);
        }
    }
}
