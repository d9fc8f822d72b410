/*
 * Depth-of-field settings: a focus length kept between 0.01 and 0.99, a focus distance of at least
 * 0.01, and an autoFocusObject reference.
 */
using System;
using UnityEngine;

namespace RENVEVIK.PostProcessing
{
    [Serializable]
    public class DepthOfFieldModel : PostProcessingModel<DepthOfFieldModel.Settings>
    {
        [Serializable]
        public class Settings
        {
            [Range(0.01f, 0.99f)]
            public float focusLength = 0.5f;

            [Min(0.01f)]
            public float focusDistance = 10f;

            [AllowSceneObject]
            public GameObject autoFocusObject;
        }
    }
}
