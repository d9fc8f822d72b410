/*
 * Each frame copies the light object's forward direction into the renderer's shared material as
 * _LightDirection; Start falls back to this object's Renderer when none is assigned.
 */
using UnityEngine;

namespace RENVEVIK
{
    public class RoughnessSpecularController : MonoBehaviour
    {
        /// <summary>
        /// 场景中绑定的光源对象。
        /// </summary>
        public GameObject lightObject;

        /// <summary>
        /// 添加此组件的游戏对象上的Renderer。
        /// </summary>
        public Renderer targetRenderer;

        void Start()
        {
            if (targetRenderer == null)
            {
                targetRenderer = transform.GetComponent<Renderer>();
            }
        }

        void Update()
        {
            if (lightObject == null || targetRenderer == null || lightObject.transform == null || targetRenderer.sharedMaterial == null)
            {
                return;
            }

            // Writing sharedMaterial changes the material for every renderer that uses it.
            targetRenderer.sharedMaterial.SetVector("_LightDirection", lightObject.transform.forward);
        }
    }
}
