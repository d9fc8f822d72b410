/*
 * Holds two rain values, intensity and wet level, behind setters and getters.
 * RainDropParticlesBoxManager reads the intensity from this component on the same GameObject every
 * frame and passes it to its material. The lifecycle methods are empty, so the values change only
 * through the setters or serialization.
 */
using UnityEngine;

namespace RENVEVIK.WeatherSystem
{
    [DisallowMultipleComponent]
    /// <summary>
    /// 下雨效果控制器
    /// 如果需要控制下雨效果，请使用脚本获取该组件
    /// 调用公共函数控制
    /// </summary>
    public class RainController : MonoBehaviour
    {
        [HideInInspector] public float m_fRainIntensity = 1.0f; //雨量大小
        [HideInInspector] public float m_fWetLevel = 0.5f;

        
        public void SetRainIntensity(float fIntensity)
        {
            // The comparison leaves the field with the same value that a plain assignment would.
            if (m_fRainIntensity != fIntensity)
            {
                m_fRainIntensity = fIntensity;
            }

            return;
        }

        public float GetRainIntensity()
        {
            return m_fRainIntensity;
        }
        public void SetWetLevel(float fWetLevel)
        {
            if (m_fWetLevel != fWetLevel)
            {
                m_fWetLevel = fWetLevel;
            }
            return;
        }

        public float GetWetLevel()
        {
            return m_fWetLevel;
        }


        /// <summary>
        /// 此处为脚本运行后的初始化函数，engine刚运行的时候被调用
        /// </summary>
        void Awake()
        {

        }
        /// <summary>
        /// 每次组件运行的时候运行此函数
        /// </summary>
        void OnEnable()
        {

        }
        /// <summary>
        /// 每次组件停止运行的时候运行此函数
        /// </summary>
        void OnDisable()
        {

        }
        /// <summary>
        /// 逻辑更新函数
        /// </summary>
        void Update()
        {
            
        }
       
    }
}
