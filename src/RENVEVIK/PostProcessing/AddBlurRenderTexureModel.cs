/*
 * Post-processing model holding a single blur factor; its settings start as a fresh default
 * instance and Reset replaces them with another.
 */
using System;
using UnityEngine;
using SLua;

namespace RENVEVIK.PostProcessing
{
    [Serializable]
    public class AddBlurRenderTexureModel : PostProcessingModel
    {
        [Serializable]
        public class Settings
        {
            [Range(0, 0.005f), Tooltip("Blur Factor")]
            public float blurFactor;

            /// <summary>
            /// Each read builds a new Settings object, so models never share one instance and
            /// editing one leaves the defaults untouched.
            /// </summary>
            public static Settings defaultSettings
            {
                get
                {
                    return new Settings
                    {
                        blurFactor = 0.08f,
                    };
                }
            }
        }

        [SerializeField]
        Settings m_Settings = Settings.defaultSettings;
        public Settings settings
        {
            get { return m_Settings; }
            // Replaces the whole Settings object rather than copying its fields.
            set { m_Settings = value; }
        }

        public override void Reset()
        {
            m_Settings = Settings.defaultSettings;
        }
    }
}
