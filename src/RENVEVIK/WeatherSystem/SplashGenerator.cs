/*
 * Spawns and draws rain splashes on the ground in front of the main camera. Each active frame,
 * Update boxes the part of the view between 3.5 and 3.5 + m_fSplashRange units in world space and
 * advances the shared SplashAnimationManager pool. It then picks random ground points inside that
 * box using HeightMapGenerator heights, packs the running splashes, and draws them as instanced
 * quads. The pool is sized once in OnEnable from the rain intensity at that moment and released in
 * OnDisable. RainController and HeightMapGenerator must be on the same GameObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENVEVIK.WeatherSystem
{
    [DisallowMultipleComponent]
    public class SplashGenerator : MonoBehaviour
    {

        public Material                     _matSplash;

        private const float                 FloatMin                    = -99999;
        private const float                 FloatMax                    = 99999;
        private const float                 SPLASH_DEPTH_RANGE_MIN      = 3.5f;
        /// <summary>
        /// Upper bound on the pool size; Graphics.DrawMeshInstanced accepts at most 1023 instances
        /// per call.
        /// </summary>
        private const int                   MAX_SPLASH_PER_BATCH        = 1023;
        private const int                   MAX_NEW_SPLASH_PER_FRAME    = 20;


        /// <summary>
        /// Inverted seed for the bounds: min starts at +99999 and max at -99999, so the first
        /// Encapsulate sets both to that point.
        /// </summary>
        private readonly Vector3            Vector3Min                  = new Vector3(FloatMin, FloatMin, FloatMin);
        private readonly Vector3            Vector3Max                  = new Vector3(FloatMax, FloatMax, FloatMax);

        /// <summary>
        /// The eight corners of the clip cube in homogeneous form, with z at -1 on the near plane
        /// and +1 on the far plane.
        /// </summary>
        private readonly Vector4[]          _aryNDCPoints               = new Vector4[] {
                                                                            new Vector4(-1f, -1f, -1f, 1f),
                                                                            new Vector4(-1f, 1f, -1f, 1f),
                                                                            new Vector4(1f, -1f, -1f, 1f),
                                                                            new Vector4(1f, 1f, -1f, 1f),
                                                                            new Vector4(-1f, -1f, 1f, 1f),
                                                                            new Vector4(-1f, 1f, 1f, 1f),
                                                                            new Vector4(1f, -1f, 1f, 1f),
                                                                            new Vector4(1f, 1f, 1f, 1f)
                                                                      };

        /// <summary>
        /// World-space box around the splash part of the view, rebuilt each frame by
        /// ExtractAllCornerPoints and read by GenerateRandomPosition. If there is no main camera,
        /// it keeps the previous frame's value.
        /// </summary>
        private Bounds                      _boundsWorldSpace;

        private MaterialPropertyBlock       _matPropBlockSplash;

        [HideInInspector]
        public float                        m_fSplashDensity = 0.5f;
        [HideInInspector]
        public float                        m_fSplashRange = 25f;
        [HideInInspector]
        public float                        m_fSplashScale = 1f;
        [HideInInspector]
        public float                        m_fSplashAlpha = 0.5f;

        // The positions generated this frame.
        List<Vector3> points = new List<Vector3>();

        public void SetSplashScale(float fScale)
        {
            if (m_fSplashScale != fScale)
            {
                m_fSplashScale = fScale;
            }
        }

        public float GetSplashScale()
        {
            return m_fSplashScale;
        }

        public void SetSplashAlpha(float fAlpha)
        {
            if (m_fSplashAlpha != fAlpha)
            {
                m_fSplashAlpha = fAlpha;
            }
        }

        public float GetSplashAlpha()
        {
            return m_fSplashAlpha;
        }

        public void SetSplashDensity(float fDensity)
        {
            if (m_fSplashDensity != fDensity)
            {
                m_fSplashDensity = fDensity;
            }
        }

        public float GetSplashDensity()
        {
            return m_fSplashDensity;
        }

        public void SetSplashRange(float fRange)
        {
            if (m_fSplashRange != fRange)
            {
                m_fSplashRange = fRange;
            }
        }

        public float GetSplashRange()
        {
            return m_fSplashRange;
        }

        public void InitDefaultResources()
        {
        }


        private void Awake()
        {
            _matPropBlockSplash = null;

            InitDefaultResources();
        }

        private void OnEnable()
        {
            CreateSplashMaterial();
            CreateSplashMaterialPropertyBlock();

            int nSplashCountPerFrame = CalculateSplashCountPerFrame();

            // The pool holds 1.5 × 30 frames of spawns. Example: density 0.5 at intensity 1 gives
            // floor(20 × 0.5 × 1) = 10 per frame, so 450 slots, capped at 1023. At intensity 0 the
            // pool gets no slots, and no splash can be added until the component is re-enabled.
            int nSplashAnimationCount = (int)(30 * nSplashCountPerFrame * 1.5f);
            nSplashAnimationCount = (nSplashAnimationCount > MAX_SPLASH_PER_BATCH) ? MAX_SPLASH_PER_BATCH : nSplashAnimationCount;

            SplashAnimationManager.GetInstance().CreateObjectPool(nSplashAnimationCount);
        }

        private void OnDisable()
        {
            SplashAnimationManager.GetInstance().ReleaseObjectPool();

            ReleaseSplashMaterialPropertyBlock();
            ReleaseSplashMaterial();
        }

        private void Update()
        {
            if (WeatherSystem.instance == null || !WeatherSystem.instance.toggle)
            {
                return;
            }

            // Order matters: the box is built first for GenerateSplashes. Advancing comes before
            // spawning, so new splashes start from elapsed 0, and packing comes after spawning, so
            // they are drawn at once.
            ExtractAllCornerPoints();

            SplashAnimationManager.GetInstance().UpdateSplashesList();

            GenerateSplashes();

            SplashAnimationManager.GetInstance().UpdateSplashPropertiesList();

            DrawSplashes();

        }


        private void CreateSplashMaterial()
        {
            if (_matSplash)
            {
                // Sets the flag on the assigned material itself, not on a copy; DrawSplashes draws
                // through instancing.
                _matSplash.enableInstancing = true;
            }
        }


        private void ReleaseSplashMaterial()
        {
        }


        private void CreateSplashMaterialPropertyBlock()
        {
            _matPropBlockSplash = new MaterialPropertyBlock();
        }


        private void ReleaseSplashMaterialPropertyBlock()
        {
            if (_matPropBlockSplash != null)
            {
                _matPropBlockSplash.Clear();
                _matPropBlockSplash = null;
            }
        }

        private int CalculateSplashCountPerFrame()
        {
            float fRainIntensity = gameObject.GetComponent<RainController>().GetRainIntensity();

            // Scales with the square of the intensity. At intensity 0.5 and density 0.5, floor(20
            // × 0.5 × 0.25) = 2 splashes per frame; below about intensity 0.32 at that density,
            // the result floors to 0.
            return Mathf.FloorToInt(MAX_NEW_SPLASH_PER_FRAME * m_fSplashDensity * Mathf.Pow(fRainIntensity, 2.0f));
        }

        private void GenerateSplashes()
        {
            int nPositionCountPerFrame = CalculateSplashCountPerFrame();
            points.Clear();

            for ( int i = 0; i < nPositionCountPerFrame; i++)
            {
                Vector3 vec3Position = new Vector3();
                // Points where the height lookup fails are skipped, not retried, so fewer splashes
                // than counted may appear.
                if (GenerateRandomPosition(ref vec3Position))
                {
                    // Per-splash jitter of ±0.1 around the configured scale and alpha.
                    float fScale = UnityEngine.Random.Range(m_fSplashScale - 0.1f, m_fSplashScale + 0.1f);
                    float fAlpha = UnityEngine.Random.Range(m_fSplashAlpha - 0.1f, m_fSplashAlpha + 0.1f);

                    SplashAnimationManager.GetInstance().AddSplashAnimation(vec3Position, fScale, fAlpha);
                }
            }
        }

        private void DrawSplashes()
        {
            _matPropBlockSplash.Clear();

            int nSplashCount = SplashAnimationManager.GetInstance().GetSplashAnimationCount();
            Vector4[] animationDataArray = SplashAnimationManager.GetInstance().GetSplashAnimationData();
            Matrix4x4[] splashTransformMatrices = SplashAnimationManager.GetInstance().GetSplashTransformMatrices();

            // Passes the whole pool-sized array; only the first nSplashCount entries belong to
            // running splashes.
            _matPropBlockSplash.SetVectorArray("g_vec3AnimaData", animationDataArray);

            // Without instancing support nothing is drawn, although the animations keep running.
            if (!SystemInfo.supportsInstancing)
            {
                return;
            }
            
            // Draws the quad once per packed matrix, with shadow casting and receiving off, on
            // layer 0, for the main camera only.
            Graphics.DrawMeshInstanced(
                PrimitiveHelper.GetPrimitiveMesh(PrimitiveType.Quad),
                0,
                _matSplash,
                splashTransformMatrices,
                nSplashCount,
                _matPropBlockSplash,
                UnityEngine.Rendering.ShadowCastingMode.Off,
                false,
                0,
                Camera.main);
        }

        private void ExtractAllCornerPoints()
        {
            Camera targetCamera = Camera.main;
            if (targetCamera == null)
            {
                return;
            }

            float fOrgNearClipPlane = targetCamera.nearClipPlane;
            float fOrgFarClipPlane = targetCamera.farClipPlane;

            // Temporarily sets the clip planes to the splash range; for example, range 25 gives
            // near 3.5 and far 28.5. The two resets make the matrices follow the camera's
            // transform and these planes, and they also drop any custom view or projection matrix
            // on the camera.
            targetCamera.nearClipPlane = SPLASH_DEPTH_RANGE_MIN;
            targetCamera.farClipPlane = (SPLASH_DEPTH_RANGE_MIN + m_fSplashRange);

            targetCamera.ResetWorldToCameraMatrix();
            targetCamera.ResetProjectionMatrix();

            Matrix4x4 viewMatrix        = targetCamera.worldToCameraMatrix;
            Matrix4x4 projMatrix        = targetCamera.projectionMatrix;

            Matrix4x4 viewProjMatrix    = projMatrix * viewMatrix;
            Matrix4x4 viewProjInverse   = Matrix4x4.Inverse(viewProjMatrix);

            _boundsWorldSpace.SetMinMax(Vector3Max, Vector3Min);
            for (int i = 0; i < 8; i++)
            {
                // Maps each clip corner back to world space, then divides by w to undo the
                // perspective projection.
                Vector4 vec4Point = viewProjInverse * _aryNDCPoints[i];
                vec4Point /= vec4Point.w;

                _boundsWorldSpace.Encapsulate(new Vector3(vec4Point.x, vec4Point.y, vec4Point.z));
            }

            // Only the clip planes are restored.
            targetCamera.nearClipPlane  = fOrgNearClipPlane;
            targetCamera.farClipPlane   = fOrgFarClipPlane;
        }

        private bool GenerateRandomPosition(ref Vector3 vec3Target)
        {
            Vector2 vec2RandomPosition  = new Vector2();
            // Only the x and z of the box are sampled; the height comes from the heightmap instead
            // of the box's y range.
            vec2RandomPosition.x        = UnityEngine.Random.Range(_boundsWorldSpace.min.x, _boundsWorldSpace.max.x);
            vec2RandomPosition.y        = UnityEngine.Random.Range(_boundsWorldSpace.min.z, _boundsWorldSpace.max.z);

            var heightmapGenerator      = gameObject.GetComponent<HeightMapGenerator>();

            bool bResult                = false;
            // A false bResult means no height is available at that point, so the point is
            // rejected.
            float fHeight               = heightmapGenerator.GetHeight(vec2RandomPosition, out bResult);
            if (bResult == false)
            {
                return false;
            }
            
            vec3Target.x                = vec2RandomPosition.x;
            vec3Target.y                = fHeight;
            vec3Target.z                = vec2RandomPosition.y;

            points.Add(vec3Target);

            return true;
        }
    }
}
