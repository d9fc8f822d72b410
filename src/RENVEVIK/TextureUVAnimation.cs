/*
 * Scrolls this object's main texture by sampling two curves over normalised time, once or looping,
 * and applies fixed tiling each frame.
 */
using UnityEngine;

namespace RENVEVIK
{
    public class TextureUVAnimation : MonoBehaviour
    {
        /// <summary>
        /// 纹理UV偏移曲线,X轴偏移.
        /// </summary>
        public AnimationCurve UVOffsetXCurve;

        /// <summary>
        /// 纹理UV偏移曲线,Y轴偏移.
        /// </summary>
        public AnimationCurve UVOffsetYCurve;

        /// <summary>
        /// 纹理X轴平铺次数(长)
        /// </summary>
        public float UVTilingX = 1.0f;

        /// <summary>
        /// 纹理Y轴平铺次数(宽)
        /// </summary>
        public float UVTilingY = 1.0f;

        /// <summary>
        /// 曲线运行时长
        /// </summary>
        public float TimeLength = 2.0f;

        /// <summary>
        /// 是否重复计算曲线
        /// </summary>
        public bool Repeat = false;

        private float currentTime = 0.0f;

        /// <summary>
        /// Init Data.
        /// </summary>
        void Start()
        {
            currentTime = 0.0f;
            // A zero length would divide by zero in the frame calculation, so it becomes 1 s.
            if (TimeLength == 0.0f)
            {
                TimeLength = 1.0f;
            }
        }

        /// <summary>
        /// Update Per Frame.
        /// </summary>
        void Update()
        {
            Renderer renderer = this.GetComponent<Renderer>();
            if (renderer == null)
            {
                return;
            }

            // Past the end, looping restarts at 0; otherwise Update returns before touching the
            // material, leaving the last offset in place.
            if (currentTime > TimeLength)
            {
                if (Repeat == true)
                {
                    currentTime = 0.0f;
                }
                else
                {
                    return;
                }
            }

            // Normalised time: 1 s into a 2 s length samples both curves at 0.5.
            float frame = currentTime / TimeLength;

            // A missing curve leaves that axis at offset 1.
            float offsetX = 1.0f;
            float offsetY = 1.0f;

            if (UVOffsetXCurve != null)
            {
                offsetX = UVOffsetXCurve.Evaluate(frame);
            }

            if (UVOffsetYCurve != null)
            {
                offsetY = UVOffsetYCurve.Evaluate(frame);
            }

            // Reading Renderer.material gives this renderer its own material instance, so other
            // users of the shared material do not scroll.
            if (renderer.material != null)
            {
                renderer.material.mainTextureOffset = new Vector2(offsetX, offsetY);
                renderer.material.mainTextureScale = new Vector2(UVTilingX, UVTilingY);
            }

            currentTime += Time.deltaTime;
        }
    }

}
