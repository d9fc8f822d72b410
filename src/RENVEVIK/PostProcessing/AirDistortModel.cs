/*
 * Post-processing model for an air-distortion effect that holds a time factor, a strength, a noise
 * texture and a runtime list of affected GameObjects. The list helpers keep it free of duplicates
 * and of destroyed entries.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SLua;

namespace RENVEVIK.PostProcessing
{
    [Serializable]
    public class AirDistortModel : PostProcessingModel
    {
        [Serializable]
        public class Settings
        {
            [Range(-2, 2f)]
            public float distortTimeFactor;

            [Range(0, 0.1f)]
            public float distortStrength;

            public Texture2D noiseTexture;
            
            /// <summary>
            /// Not serialized, so the list is not saved with the model and only holds objects added
            /// at runtime.
            /// </summary>
            [NonSerialized]
            public List<GameObject> effectObjects = new List<GameObject>();

            public static Settings defaultSettings
            {
                get
                {
                    return new Settings
                    {
                        noiseTexture = null,
                        effectObjects = new List<GameObject>(),
                        distortTimeFactor = 0.3f,
                        distortStrength = 0.03f,
                    };
                }
            }
        }

        [SerializeField]
        Settings m_Settings = Settings.defaultSettings;
        public Settings settings
        {
            get { return m_Settings; }
            set { m_Settings = value; }
        }

        public override void Reset()
        {
            m_Settings = Settings.defaultSettings;
        }

        /// <summary>
        /// Each list helper does nothing if a replacement Settings arrived with a null list.
        /// </summary>
        public void ClearNullGameObjects()
        {
            if (settings.effectObjects == null)
            {
                return;
            }
            // Unity's overloaded == treats destroyed GameObjects as null, so this also drops
            // objects that were destroyed but never removed.
            settings.effectObjects.RemoveAll(itr => itr == null);
        }

        public void RemoveGameObject(GameObject item)
        {
            if (settings.effectObjects == null)
            {
                return;
            }
            // Remove deletes only the first match, which is enough because AddGameObject never
            // stores duplicates.
            settings.effectObjects.Remove(item);
        }
        public void AddGameObject(GameObject item)
        {
            if (settings.effectObjects == null)
            {
                return;
            }
            // Keeps each object at most once; a null item can also be stored once.
            if (settings.effectObjects.Contains(item))
            {
                return;
            }
            settings.effectObjects.Add(item);
        }
    }
}
