/*
 * Pushes low and high vertex positions, their Y offsets and a height, all set in the Inspector,
 * into the material of the first child renderer. A SkinnedMeshRenderer is preferred, with a
 * MeshRenderer as fallback. Values reach the shader only when some caller invokes
 * SetValueToShader.
 */
using SLua;
using UnityEngine;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class MeshVertexesInfoShaderHelper : UnityEngine.MonoBehaviour
    {
        public Vector4 lowPos;
        public Vector4 highPos;
        public float lowVertexYOffset;
        public float highVertexYOffset;
        /// <summary>
        /// Written as given, not derived from lowPos and highPos.
        /// </summary>
        public float height;

        public void SetValueToShader()
        {
            var sk = GetComponentInChildren<SkinnedMeshRenderer>();
            if (sk != null)
            {
                // Writes sharedMaterial, so every renderer sharing that material receives these
                // values.
                sk.sharedMaterial.SetFloat("_MeshHeight", height);
                sk.sharedMaterial.SetVector("_LowVertex", lowPos);
                sk.sharedMaterial.SetVector("_HighVertex", highPos);
                sk.sharedMaterial.SetFloat("_LowVertexYOffset", lowVertexYOffset);
                sk.sharedMaterial.SetFloat("_HighVertexYOffset", highVertexYOffset);
            }
            else
            {
                // Checked only when no SkinnedMeshRenderer exists under this object.
                MeshRenderer c = GetComponentInChildren<MeshRenderer>();
                if (c != null)
                {
                    c.sharedMaterial.SetFloat("_MeshHeight", height);
                    c.sharedMaterial.SetVector("_LowVertex", lowPos);
                    c.sharedMaterial.SetVector("_HighVertex", highPos);
                    c.sharedMaterial.SetFloat("_LowVertexYOffset", lowVertexYOffset);
                    c.sharedMaterial.SetFloat("_HighVertexYOffset", highVertexYOffset);
                }
            }
        }
    }
}
