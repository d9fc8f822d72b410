using System;
using UnityEngine;

namespace RENVEVIK.PostProcessing
{
    [Serializable]
    public abstract class PostProcessingModel
    {
        [SerializeField, GetSet("enabled")]
        bool m_Enabled;
        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public abstract void Reset();
    }

    /// <summary>
    /// A model whose settings are a class with its defaults as field values; Reset restores them.
    /// </summary>
    [Serializable]
    public abstract class PostProcessingModel<TSettings> : PostProcessingModel where TSettings : new()
    {
        [SerializeField]
        TSettings m_Settings = new TSettings();
        public TSettings settings
        {
            get { return m_Settings; }
            set { m_Settings = value; }
        }

        public override void Reset()
        {
            m_Settings = new TSettings();
        }
    }
}
