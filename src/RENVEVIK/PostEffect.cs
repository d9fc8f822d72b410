/*
 * Camera image effect that runs a shader over the rendered frame, in edit mode as well as in play.
 * The material is built lazily from shader on the first access through _Material and receives
 * blurFactor and blurCenter as _BlurFactor and _BlurCenter each frame, before Graphics.Blit draws
 * the source through it. Without a usable material, the frame is copied unchanged.
 */
using System;
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    /// <summary>
    /// 基础post特效类
    /// </summary>
    [ExecuteInEditMode]
    [RequireComponent(typeof(Camera))]
    public class PostEffect : MonoBehaviour
    {
        public Shader shader;
        /// <summary>
        /// shader所使用的Material
        /// </summary>
        public Material _material;

        /// <summary>
        /// 模糊参数
        /// </summary>
        [Range(0, 0.99f)]
        public float blurFactor = 0.08f;
        public Vector2 blurCenter = new Vector2(0.5f, 0.5f);

        /// <summary>
        /// _material访问器
        /// </summary>
        public Material _Material
        {
            get
            {
                if (null == _material)
                {
                    // A null or unsupported shader yields null, so creation is tried again on
                    // every access, which happens more than once per frame in OnRenderImage.
                    _material = generateMaterial(shader);
                }
                return _material;
            }
        }

        /// <summary>
        /// 从shader生成材质
        /// </summary>
        /// <param name="shader"></param>
        /// <returns></returns>
        public Material generateMaterial(Shader shader)
        {
            if (null == shader)
            {
                return null;
            }
            if (!shader.isSupported)
            {
                return null;
            }
            var mMaterial = new Material(shader);
            // DontSave keeps the runtime-made material out of saved scenes and out of unused-asset
            // unloading, so it lives until it is destroyed.
            mMaterial.hideFlags = HideFlags.DontSave;
            if (mMaterial)
                return mMaterial;
            return null;
        }

        /// <summary>
        /// Image Effect 函数, Unity会自动调用添加了ImageEffect的函数
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        private void OnRenderImage(RenderTexture src, RenderTexture dst)
        {
            if (_Material) // 检测材质是否可用
            {
                // 载入参数
                _Material.SetFloat("_BlurFactor", blurFactor);
                _Material.SetVector("_BlurCenter", blurCenter);
                // 渲染到材质
                Graphics.Blit(src, dst, _Material);
            }
            else
            {
                Graphics.Blit(src, dst);  // 直接输出到原始材质
            }
        }
    }
}
