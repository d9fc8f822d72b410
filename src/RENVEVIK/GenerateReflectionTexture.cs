/*
 * Holds settings for a reflection render texture: clip plane offset, culling mask, plane normal,
 * texture size and an optional list of renderers. These are kept as data for the implementer named
 * in the attribute, and Start publishes the component through the static instance.
 */
using SLua;
using UnityEngine;
using System.Collections.Generic;

namespace RENVEVIK
{
    [DisallowMultipleComponent]
    [CustomLuaClass]
    [MonoImplmenter("RENVEVIK.GenerateReflectionTextureImplementer", "Awake")]
    public class GenerateReflectionTexture : MonoBridgeImplementData
    {
        /// <summary>
        /// Each instance's Start overwrites this field, so with several in a scene the last one to
        /// start wins.
        /// </summary>
        public static GenerateReflectionTexture instance;
        public bool debug = false;
        public float clipPlaneOffset = 15f;
        public int cullingMask = 1;
        public Vector3 reflectionPlaneNormal = Vector3.zero;
        public bool invertCulling = true;
        public int reflectionRTSize = 256;
        public bool agency = false;
        public List<Renderer> agencyReflectRenderers;

        protected override void Start()
        {
            instance = this;
        }
    }

}
