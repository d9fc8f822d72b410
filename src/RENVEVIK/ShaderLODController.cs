/*
 * Draws a debug column of on-screen buttons that set the global shader LOD limit to 100, 200, 600
 * or 1000, shows the current limit beside them, and switch the reflection component on or off.
 */
using UnityEngine;

namespace RENVEVIK
{
    public class ShaderLODController : MonoBehaviour
    {
        void Start()
        {
        }

        void OnGUI()
        {
            if (GUI.Button(new Rect(0.0f, 0.0f, 100.0f, 100.0f), "LOD 100"))
            {
                Shader.globalMaximumLOD = 100;
            }

            if (GUI.Button(new Rect(0.0f, 100.0f, 100.0f, 100.0f), "LOD 200"))
            {
                Shader.globalMaximumLOD = 200;
            }

            if (GUI.Button(new Rect(0.0f, 200.0f, 100.0f, 100.0f), "LOD 600"))
            {
                Shader.globalMaximumLOD = 600;
            }

            if (GUI.Button(new Rect(0.0f, 300.0f, 100.0f, 100.0f), "LOD 1000"))
            {
                Shader.globalMaximumLOD = 1000;
            }
            
            GUI.Label(new Rect(100.0f, 0.0f, 1000.0f, 100.0f), "Current LOD:" + Shader.globalMaximumLOD);

            // The reflection buttons act only when GenerateReflectionTexture.instance is set,
            // toggling its enabled flag; otherwise a click does nothing.
            if (GUI.Button(new Rect(0.0f, 400.0f, 100.0f, 100.0f), "Enable Reflection"))
            {
                if (GenerateReflectionTexture.instance != null)
                {
                    GenerateReflectionTexture.instance.enabled = true;
                }
            }
           
            if (GUI.Button(new Rect(0.0f, 500.0f, 100.0f, 100.0f), "Disable Reflection"))
            {
                if (GenerateReflectionTexture.instance != null)
                {
                    GenerateReflectionTexture.instance.enabled = false;
                }
            }
        }
    }
}
