/*
 * Pushes lightDir to all shaders as the global vector _WaterLightDir, once in Start, in edit mode
 * too.
 */
using UnityEngine;

namespace RENVEVIK
{
    /// <summary>
    ///  用于实时修改水面着色器的光照方向参数。
    /// </summary>
    
    //在编辑器模式下依然运行
    [ExecuteInEditMode]
    //会让MonoBehaviour不支持多重，一个GameObject上只能有一个此组件。
    [DisallowMultipleComponent]
    public class WaterLightDirChangeHelper : MonoBehaviour
    {
        public Vector3 lightDir;

        private string parameterName = "_WaterLightDir";

        void Start()
        {
            Shader.SetGlobalVector(parameterName, lightDir);
        }

        void Update()
        {
        }
    }

}
