using UnityEngine;

namespace RENVEVIK
{
    /// <summary>
    /// 样条线控制点
    /// </summary>
    public class CRSplinePoint
    {
        CRSpline owner;

        public int pointIndex;
        public int segmentIndex;
        public Vector3 position;
        public Vector3 normal;
        public float alpha;
        /// <summary>
        /// Distance along the valid points from the first one, set by CRSpline.Refresh.
        /// </summary>
        public float distance;

        public CRSplinePoint(CRSpline owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Within the spline's logical size; points kept beyond it for reuse are not.
        /// </summary>
        public bool IsValid
        {
            get { return pointIndex > -1 && pointIndex < owner.Count; }
        }

        /// <summary>
        /// Catmull-Rom from this point (f = 0) to the next one (f = 1).
        /// </summary>
        public Vector3 InterpolatePosition(float f)
        {
            CRSplinePoint next = owner.NextPoint(this) ?? this;
            return CRSpline.CatmulRom(owner.PreviousPosition(this), position, next.position, owner.NextPosition(next), f);
        }

        public Vector3 InterpolateNormal(float f)
        {
            CRSplinePoint next = owner.NextPoint(this) ?? this;
            return CRSpline.CatmulRom(owner.PreviousNormal(this), normal, next.normal, owner.NextNormal(next), f);
        }

        public float InterpolateAlpha(float f)
        {
            CRSplinePoint next = owner.NextPoint(this) ?? this;
            return CRSpline.CatmulRom(owner.PreviousAlpha(this), alpha, next.alpha, owner.NextAlpha(next), f);
        }
    }
}
