/*
 * Copies vertexColors into the mesh filter's shared mesh on Start, in edit mode too; nothing is
 * written when the filter, mesh or colours are missing or the array is empty.
 */
using UnityEngine;

namespace RENVEVIK
{
    [ExecuteInEditMode]
    public class VertexColorController : MonoBehaviour
    {
        /// <summary>
        /// 要修改的顶点颜色数组
        /// </summary>
        public Color[] vertexColors;

        void Start()
        {
            ApplyVertexColor();
        }

        /// <summary>
        /// 在Start或者需要动态修改mesh顶点颜色时调用
        /// </summary>
        public void ApplyVertexColor()
        {
            MeshFilter mf = GetComponent<MeshFilter>();
            if (mf != null)
            {
                if (vertexColors != null && vertexColors.Length > 0)
                {
                    if (mf.sharedMesh != null)
                    {
                        if (mf.sharedMesh.colors != vertexColors)
                        {
                            // The shared mesh changes, so every object using that mesh shows these
                            // colours.
                            mf.sharedMesh.colors = vertexColors;
                        }
                    }
                }
            }
        }
    }
}
