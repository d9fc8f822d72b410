/*
 * Settings for a user LUT: the Texture2D and its contribution, from 0 to 1, full by default.
 */
using System;
using UnityEngine;

namespace RENVEVIK.PostProcessing
{
    [Serializable]
    public class UserLutModel : PostProcessingModel<UserLutModel.Settings>
    {
        [Serializable]
        public class Settings
        {
            public Texture2D lut;

            [Range(0f, 1f)]
            public float contribution = 1f;
        }
    }
}
