using UnityEngine;

namespace RENVEVIK.WeatherSystem
{
    /// <summary>
    /// Shared meshes of the primitive shapes, built once. Only the quad is built: a 1x1 square
    /// in the XY plane facing -Z, as the engine's Quad.
    /// </summary>
    public static class PrimitiveHelper
    {
        private static Mesh s_meshQuad;

        public static Mesh GetPrimitiveMesh(PrimitiveType type)
        {
            if (type != PrimitiveType.Quad)
            {
                return null;
            }

            if (s_meshQuad == null)
            {
                s_meshQuad = new Mesh();
                s_meshQuad.name = "Quad";
                s_meshQuad.vertices = new Vector3[] { new Vector3(-0.5f, -0.5f, 0f), new Vector3(0.5f, -0.5f, 0f), new Vector3(-0.5f, 0.5f, 0f), new Vector3(0.5f, 0.5f, 0f) };
                s_meshQuad.normals = new Vector3[] { Vector3.back, Vector3.back, Vector3.back, Vector3.back };
                s_meshQuad.uv = new Vector2[] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f) };
                s_meshQuad.triangles = new int[] { 0, 3, 1, 3, 0, 2 };
            }

            return s_meshQuad;
        }
    }
}
