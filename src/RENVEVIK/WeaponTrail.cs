/*
 * Draws a ribbon behind a blade from samples of two transforms. At frequency samples per second,
 * Update drops expired samples from the back, adds a pooled sample at the front while duration is
 * positive, rebuilds a spline through the sample centres and resamples it into granularity
 * cross-sections of three vertices. LateUpdate draws the world-space mesh while the spline has at
 * least two points.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENVEVIK
{
    public class WeaponTrail : MonoBehaviour
    {
        public Transform start;
        public Transform end;
        public Material material;
        [HideInInspector]
        public float duration;

        public float durationScale = 1;

        [Range(1, 60)]
        public float frequency = 30f;
        /// <summary>
        /// Cross-sections along the ribbon: 60 gives 180 vertices and 708 indices, so it must be at
        /// least 2.
        /// </summary>
        public int granularity = 60;

        public class Unit
        {
            public Vector3 start;
            public Vector3 end;
            public float deadline;

            public Unit(Vector3 start, Vector3 end)
            {
                this.start = start;
                this.end = end;
            }

            public Unit() { }

            public Vector3 Center {
                get {
                    return (start + end) * 0.5f;
                }
            }
        
            public void Fill(WeaponTrail wt)
            {
                start = wt.start.position;
                end = wt.end.position;
                deadline = Time.time + wt.duration * wt.durationScale;
            }
        }

        ObjectPool<Unit> pool;

        List<Unit> units;
        CRSpline spline;
        float width;

        Mesh mesh;
        float elapsed;
        float interval;

        Vector3[] vertices;
        int[] indices;
        Vector2[] texcoords;
        Color[] colors;

        void Start()
        {
            // Starts with 64 spare units and adds 64 more whenever it runs dry.
            pool = new ObjectPool<Unit>(64, 64, () => {
                return new Unit();
            });
            units = new List<Unit>();
            spline = new CRSpline();
            mesh = new Mesh();
            width = Vector3.Distance(start.position, end.position);
            interval = 1 / frequency;

            vertices = new Vector3[granularity * 3];
            indices = new int[(granularity - 1) * 12];
            texcoords = new Vector2[granularity * 3];
            colors = new Color[granularity * 3];
        }

        void OnEnable()
        {
            elapsed = 0;
            duration = 0;
        }

        void OnDisable()
        {
            for (int i = 0; i < units.Count; ++i)
            {
                pool.Return(units[i]);
            }
            units.Clear();
            RefreshSpline();

            mesh.Clear();
        }

        void Update()
        {
            elapsed += Time.deltaTime;
            if (elapsed < interval)
            {
                return;
            }
            // Leftover time is kept, but only one sample is taken per Update however many
            // intervals have passed.
            elapsed -= interval;
            // Newest samples sit at index 0, so trimming starts at the end and stops at the first
            // unexpired sample.
            while (units.Count > 0 && units[units.Count - 1].deadline <= Time.time)
            {
                pool.Return(units[units.Count - 1]);
                units.RemoveAt(units.Count - 1);
            }
            Unit unit;
            if (duration > 0 && pool.Rent(out unit))
            {
                unit.Fill(this);
                units.Insert(0, unit);
            }
            RefreshSpline();
            // With fewer than two points the mesh keeps its old contents and LateUpdate skips
            // drawing.
            if (spline.Count < 2)
            {
                return;
            }
            UpdateVertex();
            UpdateIndices();
            mesh.RecalculateBounds();
        }

        void LateUpdate()
        {
            if (spline.Count < 2)
            {
                return;
            }

            // Vertices are world positions, so the identity matrix is used; shadow casting and
            // receiving are off.
            Graphics.DrawMesh(mesh, Matrix4x4.identity, material, gameObject.layer, null, 0, null, false, false);
        }

        void RefreshSpline()
        {
            spline.Resize(units.Count);

            for (int i = 0; i < units.Count; ++i)
            {
                spline[i].position = units[i].Center;
                spline[i].normal = units[i].end - units[i].start;
                spline[i].alpha = units[i].deadline <= Time.time ? 0 : 1;
            }

            spline.Refresh();
        }

        void UpdateVertex()
        {
            // Parameters run 0 to (g-1)/g, so with 60 the last section samples at 59/60, not the
            // spline's end.
            float step = 1f / granularity;
            for (int i = 0; i < granularity; i++)
            {
                int ii = i * 3;
                float p = i * step;
                Vector2 uv = Vector2.zero;
                Vector3 pos, normal;
                float alpha;
                spline.Interpolate(p, out pos, out normal, out alpha);
                normal.Normalize();
                // The unit start-to-end direction offsets half the width each way from the centre
                // to give the edge vertices.
                Vector3 v0 = pos + normal * width * 0.5f;
                Vector3 v1 = pos - normal * width * 0.5f;
                vertices[ii + 0] = v0;
                uv.x = 0;
                uv.y = p;
                texcoords[ii + 0] = uv;
                colors[ii + 0] = Color.white;
                colors[ii + 0].a = alpha;
                vertices[ii + 1] = pos;
                uv.x = 0.5f;
                uv.y = p;
                texcoords[ii + 1] = uv;
                colors[ii + 1] = Color.white;
                colors[ii + 1].a = alpha;
                vertices[ii + 2] = v1;
                uv.x = 1.0f;
                uv.y = p;
                texcoords[ii + 2] = uv;
                colors[ii + 2] = Color.white;
                colors[ii + 2].a = alpha;
            }

            mesh.vertices = vertices;
            mesh.uv = texcoords;
            mesh.colors = colors;
        }

        void UpdateIndices()
        {
            for (int i = 0; i < granularity - 1; ++i)
            {
                // ii and jj are the first vertices of sections i and i+1; the 12 indices form four
                // triangles joining the two rows of three.
                int ii = i * 3;
                int jj = (i + 1) * 3;
                int kk = i * 12;
                indices[kk] = jj;
                indices[kk + 1] = jj + 1;
                indices[kk + 2] = ii;
                indices[kk + 3] = jj + 1;
                indices[kk + 4] = ii + 1;
                indices[kk + 5] = ii;
                indices[kk + 6] = jj + 1;
                indices[kk + 7] = jj + 2;
                indices[kk + 8] = ii + 1;
                indices[kk + 9] = jj + 2;
                indices[kk + 10] = ii + 2;
                indices[kk + 11] = ii + 1;
            }
            mesh.triangles = indices;
        }
    }
}
