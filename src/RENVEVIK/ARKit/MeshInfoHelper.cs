/*
 * Measures a mesh's extent along a single axis by scanning its vertices for the smallest and
 * largest coordinate on that axis, in the mesh's own local coordinates with no transform or scale
 * applied. The three methods differ only in which component they read, and each returns 0 for a
 * null or vertex-less mesh.
 */
using UnityEngine;
using SLua;


namespace RENVEVIK.ARKit
{
    [CustomLuaClass]
    public static class MeshInfoHelper
    {
        public static float GetMeshXWidth(Mesh mesh)
        {
            // Without this guard, an empty vertex list would leave the sentinels untouched and
            // return float.MinValue minus float.MaxValue.
            if (mesh == null || mesh.vertices == null || mesh.vertices.Length == 0)
            {
                return 0f;
            }
            // The sentinels start at opposite extremes, so the first vertex sets both minimum and
            // maximum. For example, x values -0.5, 0.2 and 0.5 give 0.5 - (-0.5) = 1.0.
            float minX = float.MaxValue;
            float maxX = float.MinValue;
            foreach (var item in mesh.vertices)
            {
                if (item.x < minX)
                {
                    minX = item.x;
                }
                if (item.x > maxX)
                {
                    maxX = item.x;
                }
            }
            // A single vertex, or vertices that all share one x, yields 0.
            float res = maxX - minX;
            return res;
        }
        public static float GetMeshYWidth(Mesh mesh)
        {
            if (mesh == null || mesh.vertices == null || mesh.vertices.Length == 0)
            {
                return 0f;
            }
            float minY = float.MaxValue;
            float maxY = float.MinValue;
            foreach (var item in mesh.vertices)
            {
                if (item.y < minY)
                {
                    minY = item.y;
                }
                if (item.y > maxY)
                {
                    maxY = item.y;
                }
            }
            // Same scan as the x method, reading the y component.
            float res = maxY - minY;
            return res;
        }
        public static float GetMeshZWidth(Mesh mesh)
        {
            if (mesh == null || mesh.vertices == null || mesh.vertices.Length == 0)
            {
                return 0f;
            }
            float minZ = float.MaxValue;
            float maxZ = float.MinValue;
            foreach (var item in mesh.vertices)
            {
                if (item.z < minZ)
                {
                    minZ = item.z;
                }
                if (item.z > maxZ)
                {
                    maxZ = item.z;
                }
            }
            // Same scan, reading the z component.
            float res = maxZ - minZ;
            return res;
        }
    }

}
