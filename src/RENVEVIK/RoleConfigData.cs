/*
 * Provides inspector-built lookup tables keyed by ActionClipType. One list pairs an action with an
 * effect prefab, bone, destroy time and audio clip; the other pairs an action with a shot point.
 * Both getters return the first matching entry, or null. Lua is kept away from both lists and
 * reaches entries only through the getters.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class RoleConfigData : MonoBehaviour
    {
        [System.Serializable]
        [CustomLuaClass]
        public class OneConfigData
        {
            public ActionClipType actionType;
            public GameObject effectPrefab;
            public Transform bone;
            public float destroyTime;
            public AudioClip audioClip;
        }

        [System.Serializable]
        [CustomLuaClass]
        public class OneShotConfigData
        {
            public ActionClipType actionType;
            public Transform shotPoint;
        }

        /// <summary>
        /// getShotPoint never falls back to this. A caller that gets null has to read this field
        /// itself.
        /// </summary>
        public Transform defaultShotPoint;

        [DoNotToLua]
        public List<OneConfigData> config;

        [DoNotToLua]
        public List<OneShotConfigData> shotConfig;

        public OneConfigData getOneConfigData(ActionClipType actionType)
        {
            if(config==null)
            {
                return null;
            }

            // List.Find returns the first match in list order, or null if there is none, so any
            // later entry with the same action type is never returned.
            OneConfigData data = config.Find(delegate (OneConfigData configData)
            {
                return configData.actionType == actionType;
            });

            return data;
        }

        public Transform getShotPoint(ActionClipType actionType)
        {
            if (shotConfig == null)
            {
                return null;
            }

            // Same first-match rule as getOneConfigData. A matching entry whose shotPoint is unset
            // also yields null.
            for (int a=0;a< shotConfig.Count;++a)
            {
                OneShotConfigData data = shotConfig[a];
                if (data.actionType == actionType)
                {
                    return data.shotPoint;
                }
            }

            return null;
        }
    }
}
