/*
 * A plain data holder for one snapshot. It stores a mesh and a material with a transform matrix,
 * plus an alpha, a start time and a duration, all set once by the constructor.
 */
using UnityEngine;

internal class AfterImage : UnityEngine.Object
{
    public Mesh _Mesh;
    public Material _Material;
    public Matrix4x4 _Matrix;
    public float _Alpha;
    public float _StartTime;
    public float _Duration;

    public AfterImage(Mesh mesh, Material material, Matrix4x4 matrix4x4,
        float alpha, float startTime, float duration)
    {
        _Mesh = mesh;
        _Material = material;
        _Matrix = matrix4x4;
        _Alpha = alpha;
        _StartTime = startTime;
        _Duration = duration;
    }
}
