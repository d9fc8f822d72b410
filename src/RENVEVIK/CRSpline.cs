using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENVEVIK
{
    /// <summary>
    /// 样条线定义，记录控制点
    /// </summary>
    public class CRSpline
    {
        /// <summary>
        /// Logical size. The points list only grows, so shrinking keeps old point objects for
        /// reuse.
        /// </summary>
        int count;
        List<CRSplinePoint> points = new List<CRSplinePoint>();
        List<CRSplinePoint> segments = new List<CRSplinePoint>();

        /// <summary>
        /// 访问点的.
        /// </summary>
        /// <value>The <see cref="RENVEVIK.CRSplinePoint"/>.</value>
        public CRSplinePoint this[int index]
        {
            // Out-of-range indices return null rather than throwing.
            get{ return index > -1 && index < Count ? points[index] : null; }
        }

        /// <summary>
        /// 元素个数
        /// </summary>
        public int Count
        {
            get { return count; }
        }

        /// <summary>
        /// Resize the specified count.
        /// </summary>
        /// <param name="count">Count.</param>
        public void Resize(int count)
        {
            if (count > points.Count)
            {
                points.AddRange(new List<CRSplinePoint>(count - points.Count));
                // New points continue the index sequence so neighbour lookups by pointIndex work.
                for (int i = points.Count; i < count; ++i)
                {
                    points.Add(new CRSplinePoint(this));
                    points[i].pointIndex = i;
                }
            }
            this.count = count;
        }

        /// <summary>
        /// Nexts the point.
        /// </summary>
        /// <returns>The point.</returns>
        /// <param name="point">Point.</param>
        public CRSplinePoint NextPoint(CRSplinePoint point)
        {
            if (Count == 0)
                return null;
            // Neighbours are found by point index, so they may include points that Refresh left
            // out of segments.
            int index = point.pointIndex + 1;
            if (index >= Count)
                return null;
            return points[index];
        }

        /// <summary>
        /// Previouses the point.
        /// </summary>
        /// <returns>The point.</returns>
        /// <param name="point">Point.</param>
        public CRSplinePoint PreviousPoint(CRSplinePoint point)
        {
            if (Count == 0)
                return null;
            int index = point.pointIndex - 1;
            if (index < 0)
                return null;
            return points[index];
        }

        /// <summary>
        /// Nexts the position.
        /// </summary>
        /// <returns>The position.</returns>
        /// <param name="point">Point.</param>
        public Vector3 NextPosition(CRSplinePoint point)
        {
            // At either end the point itself stands in for the missing neighbour, as the
            // Catmull-Rom control point.
            CRSplinePoint next = NextPoint(point);
            if (next != null)
            {
                return next.position;
            }
            return point.position;
        }

        /// <summary>
        /// Previouses the position.
        /// </summary>
        /// <returns>The position.</returns>
        /// <param name="point">Point.</param>
        public Vector3 PreviousPosition(CRSplinePoint point)
        {
            CRSplinePoint next = PreviousPoint(point);
            if (next != null)
            {
                return next.position;
            }
            return point.position;
        }

        /// <summary>
        /// Previouses the normal.
        /// </summary>
        /// <returns>The normal.</returns>
        /// <param name="point">Point.</param>
        public Vector3 PreviousNormal(CRSplinePoint point)
        {
            CRSplinePoint next = PreviousPoint(point);
            if (next != null)
            {
                return next.normal;
            }
            return point.normal;
        }

        /// <summary>
        /// Nexts the normal.
        /// </summary>
        /// <returns>The normal.</returns>
        /// <param name="point">Point.</param>
        public Vector3 NextNormal(CRSplinePoint point)
        {
            CRSplinePoint next = NextPoint(point);
            if (next != null)
            {
                return next.normal;
            }
            return point.normal;
        }

        /// <summary>
        /// The previous alpha.
        /// </summary>
        /// <returns>The alpha.</returns>
        /// <param name="point">Point.</param>
        public float PreviousAlpha(CRSplinePoint point)
        {
            CRSplinePoint next = PreviousPoint(point);
            if (next != null)
            {
                return next.alpha;
            }
            return point.alpha;
        }

        /// <summary>
        /// The next alpha.
        /// </summary>
        /// <returns>The alpha.</returns>
        /// <param name="point">Point.</param>
        public float NextAlpha(CRSplinePoint point)
        {
            CRSplinePoint next = NextPoint(point);
            if (next != null)
            {
                return next.alpha;
            }
            return point.alpha;
        }

        /// <summary>
        /// 找到线段
        /// </summary>
        /// <returns>The segment.</returns>
        /// <param name="t">T.</param>
        /// <param name="localF">Local f.</param>
        public CRSplinePoint FindSegment(float t , out float localF)
        {
            // Maps t in 0..1 onto accumulated distance. Needs at least one segment; an empty list
            // throws here.
            CRSplinePoint result = null;
            t = Mathf.Clamp01(t);
            // Example: distances 0, 3, 5 and t = 0.8 give tmp = 4.
            float tmp = t * segments[segments.Count - 1].distance;

            int i = 0;
            for (i = 0; i<segments.Count; ++i)
            {
                // The first segment whose distance reaches tmp ends the span. In the example this
                // is distance 5.
                if (segments[i].distance >= tmp)
                {
                    result = segments[i];
                    break;
                }
            }

            // Only t = 0, or a spline of zero length, lands here; the first point is returned with
            // localF 0.
            if (i == 0)
            {
                localF = 0;
                return result;
            }

            float denom = 0;
            int index = result.segmentIndex - 1;
            CRSplinePoint point = segments[index];
            // Always positive, because the previous segment's distance is below tmp and this one's
            // is not.
            denom = result.distance - point.distance;

            // In the example, (4 - 3) / (5 - 3) = 0.5, measured from the point at distance 3.
            localF = (tmp - point.distance) / denom;

            // Returns the span's start point, with localF in (0, 1].
            return point;
        }

        /// <summary>
        /// 插值
        /// </summary>
        /// <param name="t"></param>
        /// <param name="pos"></param>
        /// <param name="normal"></param>
        /// <param name="alpha"></param>
        public void Interpolate(float t, out Vector3 pos, out Vector3 normal, out float alpha)
        {
            float tmp = 0;
            // One segment lookup serves position, normal and alpha.
            CRSplinePoint point = FindSegment(t, out tmp);
            pos = point.InterpolatePosition(tmp);
            normal = point.InterpolateNormal(tmp);
            alpha = point.InterpolateAlpha(tmp);
        }

        /// <summary>
        /// Interpolates the position.
        /// </summary>
        /// <returns>The position.</returns>
        /// <param name="t">T.</param>
        public Vector3 InterpolatePosition(float t)
        {
            float tmp = 0;
            CRSplinePoint point = FindSegment(t, out tmp);
            return point.InterpolatePosition(tmp);
        }

        /// <summary>
        /// 插值法线
        /// </summary>
        /// <returns>The normal.</returns>
        /// <param name="t">T.</param>
        public Vector3 InterpolateNormal(float t)
        {
            float tmp = 0;
            CRSplinePoint point = FindSegment(t, out tmp);
            return point.InterpolateNormal(tmp);
        }

        /// <summary>
        /// 插值透明度
        /// </summary>
        /// <returns>The alpha.</returns>
        /// <param name="t">T.</param>
        public float InterpolateAlpha(float t)
        {
            float tmp = 0;
            CRSplinePoint point = FindSegment(t, out tmp);
            return point.InterpolateAlpha(tmp);
        }
///////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 新加入控制点
        /// </summary>
        /// <returns>The point.</returns>
        /// <param name="pos">Position.</param>
        /// <param name="up">Up.</param>
        public CRSplinePoint AddPoint(Vector3 pos, Vector3 up)
        {
            CRSplinePoint p = new CRSplinePoint(this);
            p.position = pos;
            p.normal = up;
            p.pointIndex = count;
            // A point kept beyond the logical size for reuse gives its slot to the new one.
            if (count < points.Count)
                points[count] = p;
            else
                points.Add(p);
            count++;
            return p;
        }

        /// <summary>
        /// 重新计算距离
        /// </summary>
        void RefreshDistance()
        {
            // With no segments there is nothing to measure; FindSegment still needs at least one.
            if (segments.Count < 1)
                return;

            segments[0].distance = 0;
            for (int i=1; i<segments.Count; ++i)
            {
                // Straight-line distance between valid points, so t follows the polyline length,
                // not the curve's own length.
                float d = (segments[i].position - segments[i - 1].position).magnitude;
                segments[i].distance = segments[i - 1].distance + d;
            }
        }

        /// <summary>
        /// 更新样条线
        /// </summary>
        public void Refresh()
        {
            segments.Clear();
            for (int i = 0; i < Count; ++i)
            {
                // Only valid points join the segments. Each stores its segment slot, which
                // FindSegment uses to step back one span.
                if (points[i].IsValid)
                {
                    segments.Add(points[i]);
                    points[i].segmentIndex = segments.Count - 1;
                }
            }
            // Distances depend on the segment order just built, so they must be recomputed after
            // it.
            RefreshDistance();
        }

///////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Catmuls the rom.
        /// </summary>
        /// <returns>The rom.</returns>
        /// <param name="c0">C0.</param>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="c1">C1.</param>
        /// <param name="f">The alpha component.</param>
        public static Vector3 CatmulRom(Vector3 c0, Vector3 p0, Vector3 p1, Vector3 c1, float f)
        {
            // Cubic coefficients of a uniform Catmull-Rom span, computed in double. f = 0 yields
            // p0 and f = 1 yields p1; c0 and c1 are the outer neighbours.
            double ax = -0.5 * c0.x + 1.5 * p0.x - 1.5 * p1.x + 0.5 * c1.x;
            double bx = c0.x - 2.5 * p0.x + 2 * p1.x - 0.5 * c1.x;
            double cx = -0.5 * c0.x + 0.5 * p1.x;
            double dx = p0.x;

            double ay = -0.5 * c0.y + 1.5 * p0.y - 1.5 * p1.y + 0.5 * c1.y;
            double by = c0.y - 2.5 * p0.y + 2 * p1.y - 0.5 * c1.y;
            double cy = -0.5 * c0.y + 0.5 * p1.y;
            double dy = p0.y;

            double az = -0.5 * c0.z + 1.5 * p0.z - 1.5 * p1.z + 0.5 * c1.z;
            double bz = c0.z - 2.5 * p0.z + 2 * p1.z - 0.5 * c1.z;
            double cz = -0.5 * c0.z + 0.5 * p1.z;
            double dz = p0.z;

            // Horner form of a*f^3 + b*f^2 + c*f + d.
            float x = (float)(((ax * f + bx) * f + cx) * f + dx);
            float y = (float)(((ay * f + by) * f + cy) * f + dy);
            float z = (float)(((az * f + bz) * f + cz) * f + dz);

            return new Vector3(x, y, z);
        }

        /// <summary>
        /// Catmuls the rom.
        /// </summary>
        /// <returns>The rom.</returns>
        /// <param name="c0">C0.</param>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        /// <param name="c1">C1.</param>
        /// <param name="f">The alpha component.</param>
        public static float CatmulRom(float c0, float p0, float p1, float c1, float f)
        {
            // Scalar form of the same curve.
            double ax = -0.5 * c0 + 1.5 * p0 - 1.5 * p1 + 0.5 * c1;
            double bx = c0 - 2.5 * p0 + 2 * p1 - 0.5 * c1;
            double cx = -0.5 * c0 + 0.5 * p1;
            double dx = p0;

            return (float)(((ax * f + bx) * f + cx) * f + dx);
        }
    }

}
