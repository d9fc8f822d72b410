/*
 * Draws rain as one mesh of camera-facing drop quads, instanced 27 times in a 3×3×3 grid of 20 m
 * boxes that follows the main camera. OnEnable builds the mesh from the current density, alpha and
 * wind settings, and the per-drop data goes into UVs, normals and tangents. Each Update that runs
 * while WeatherSystem.instance exists with toggle on does three things in order: it snaps the box
 * grid to the camera, scrolls a wrapped offset and pushes it to the material, then issues the
 * instanced draw. The mesh and the colour and scale material values are set only on enable, so
 * changes through their setters take effect after a re-enable. A RainController on the same
 * GameObject is required by UpdateRainProperty.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENVEVIK.WeatherSystem
{
    [DisallowMultipleComponent]
    /// <summary>
    /// 雨滴垂直水花rain splash生成器
    /// </summary>
    public class RainDropParticlesBoxManager : MonoBehaviour
    {
        private const float RAIN_DROP_PRATICLES_BOX_RANGE = 20.0f;       //雨滴正方体渲染区域大小, 单位：m
        /// <summary>
        /// 27 instances in total, which is the 3×3×3 grid built in UpdateBoxesTransformMatrixArray.
        /// </summary>
        private const int RAIN_DROP_PARTICLES_BOX_COUNT = 3 * 3 * 3;    //雨滴正方体渲染数量 
        private const int INDICES_COUNT_PER_RAIN_DROP = 6;              //每个雨滴 所需顶点连接数
        private const int VERTICES_COUNT_PER_RAIN_DROP = 4;             //每个雨滴所需顶点数

        /// <summary>
        /// Scroll offset sent to the shader. UpdateRainProperty keeps each component in [0, 20).
        /// </summary>
        private Vector3 m_vec3RaindropParticleOffset;
        //初始状态，每个box对应的transform矩阵data
        private Matrix4x4[] m_aryBoxesTransformMatrix;
        //单个雨滴的数据
        private Mesh m_meshRainDropParticles;
        //雨滴relevant材质
        public Material m_matRainDrop;
        //单个box中，雨量
        [HideInInspector] public float m_fRainAlpha = 0.5f;
        //单个rain splash体density
        [HideInInspector] public int m_nRainDensity = 1000;
        //单个fixel中，raindrop水花的大小
        [HideInInspector] public float m_fRainDropWidthScale = 0.1f;
        //单个rain splashnormalmap长度
        [HideInInspector] public float m_fRainDropLengthScale = 3.2f;
        //风速
        [HideInInspector] public float m_fWindSpeed = 15.0f;
        //水花颜色
        [HideInInspector] public Color m_RainColor = new Color(1.0f, 1.0f, 1.0f);
        //水滴方向
        [HideInInspector] public Vector3 m_vec3RainDropDirection = new Vector3(0.04f, -0.91f, 0.4f);
        //风吹方向扰动的最大值
        [HideInInspector, SerializeField] public float m_fDirectionNoise = 30.0f;
        //raindrop受风吹方向扰动noise的概率
        [HideInInspector, SerializeField] public float m_fDirectionNoiseProbability = 0.2f;
        //水花沿风速方向偏移，使之具有下雨效果
        private Vector3 m_vec3RaindropParticleVelocity = Vector3.one;

        public void SetRainAlpha(float fAlpha)
        {
            if (m_fRainAlpha != fAlpha)
            {
                m_fRainAlpha = fAlpha;
            }

            return;
        }

        public float GetRainAlpha()
        {
            return m_fRainAlpha;
        }

        public void SetRainDensity(int nDensity)
        {
            if (m_nRainDensity != nDensity)
            {
                m_nRainDensity = nDensity;
            }

            return;
        }

        public int GetRainDensity()
        {
            return m_nRainDensity;
        }

        public void SetRainDropLengthScale(float fScale)
        {
            if (m_fRainDropLengthScale != fScale)
            {
                m_fRainDropLengthScale = fScale;
            }

            return;
        }

        public float GetRainDropLengthScale()
        {
            return m_fRainDropLengthScale;
        }

        public void SetRainDropWidthScale(float fScale)
        {
            if (m_fRainDropWidthScale != fScale)
            {
                m_fRainDropWidthScale = fScale;
            }
            return;
        }

        public float GetRainDropWidthScale()
        {
            return m_fRainDropWidthScale;
        }

        public void SetWindSpeed(float fSpeed)
        {
            if (m_fWindSpeed != fSpeed)
            {
                m_fWindSpeed = fSpeed;
            }
            return;
        }

        public float GetWindSpeed()
        {
            return m_fWindSpeed;
        }

        public void SetRainColor(Color color)
        {
            if (m_RainColor != color)
            {
                m_RainColor = color;
            }
            return;       
        }

        public Color GetRainColor()
        {
            return m_RainColor;
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// 初始化默认资源
        /// </summary>
        public void InitDefaultResources()
        {
        }
        //-------------------------------------------------------------------------
        /// <summary>
        /// 此处为脚本运行后的初始化函数，engine刚运行的时候被调用
        /// </summary>
        void Awake()
        {
            InitDefaultResources();

            m_meshRainDropParticles = null;
            m_aryBoxesTransformMatrix = null;

            m_vec3RaindropParticleOffset = Vector3.zero;
            // OnEnable overwrites both vectors before they are used.
            m_vec3RaindropParticleVelocity = Vector3.zero;
        }
        /// <summary>
        /// 每次组件运行的时候运行此函数
        /// </summary>
        void OnEnable()
        {
            m_vec3RaindropParticleOffset = default(Vector3);
            // The velocity must be set before CreateRainDropParticlesMesh, because the mesh copies
            // it into every vertex tangent. With the defaults it is (0.6, -13.65, 6).
            m_vec3RaindropParticleVelocity = m_vec3RainDropDirection * m_fWindSpeed;

            CreateRainDropParticlesMesh();
            CreateRainDropParticlesMaterial();

            // This also places the boxes right away, so the grid is positioned before the first
            // Update.
            CreateBoxesTransformMatrixArray();
        }
        /// <summary>
        /// 每次组件停止运行的时候运行此函数
        /// </summary>
        void OnDisable()
        {
            ReleaseBoxesTransformMatrixArray();
            ReleaseRainDropParticlesMaterial();
            ReleaseRainDropParticlesMesh();

            m_vec3RaindropParticleVelocity = Vector3.zero;
            m_vec3RaindropParticleOffset = Vector3.zero;
        }
        /// <summary>
        /// 逻辑更新函数
        /// </summary>
        void Update()
        {
            if (WeatherSystem.instance == null || !WeatherSystem.instance.toggle)
            {
                return;
            }

            UpdateBoxesTransformMatrixArray();
            UpdateRainProperty();

            DrawRainDropParticlesBoxes();
        }

        private void CreateBoxesTransformMatrixArray()
        {
            // Each matrix starts as identity, so only its translation column (m03, m13, m23) is
            // changed later.
            m_aryBoxesTransformMatrix = new Matrix4x4[RAIN_DROP_PARTICLES_BOX_COUNT];

            for (int i = 0; i < RAIN_DROP_PARTICLES_BOX_COUNT; i++)
            {
                m_aryBoxesTransformMatrix[i] = Matrix4x4.identity;
            }

            UpdateBoxesTransformMatrixArray();
        }

        private void ReleaseBoxesTransformMatrixArray()
        {
            m_aryBoxesTransformMatrix = null;
        }

        private void CreateRainDropParticlesMesh()
        {
            //创建每个水花rain splash
            int[] aryTriangles = new int[INDICES_COUNT_PER_RAIN_DROP * m_nRainDensity];

            List<Vector3> aryVertices = new List<Vector3>();
            List<Vector2> aryUVs = new List<Vector2>();
            List<Vector3> aryNormals = new List<Vector3>();
            List<Vector4> aryTangents = new List<Vector4>();

            float fAreaRange = RAIN_DROP_PRATICLES_BOX_RANGE;

            for (int i = 0; i < m_nRainDensity; i++)
            {
                //计算当前雨滴的初始位置
                float fXPosition = Random.Range(fAreaRange, fAreaRange * 2.0f);
                // Each axis is drawn from [20, 40), so within its instance every drop lies one box
                // width away from the local origin.
                float fYPosition = Random.Range(fAreaRange, fAreaRange * 2.0f);
                float fZPosition = Random.Range(fAreaRange, fAreaRange * 2.0f);
                Vector3 vecPosition = new Vector3(fXPosition, fYPosition, fZPosition);

                //为当前雨滴添加顶点信息
                aryVertices.Add(vecPosition);
                // All four corners share one position. The normal's sign pattern tells them apart,
                // which leaves the quad expansion to the shader.
                aryVertices.Add(vecPosition);
                aryVertices.Add(vecPosition);
                aryVertices.Add(vecPosition);

                //随机得到当前雨滴样式，对应texturemap的u偏移
                int nSplashType = Random.Range(1, 5);
                // Random.Range with ints excludes the maximum, so the type is 1 to 4 and the u
                // offset is 0, 0.25, 0.5 or 0.75. Each quad covers one quarter of the texture
                // width; for example, type 3 spans u 0.5 to 0.75.
                float fSplashOffset = 0.25f * (nSplashType - 1);

                //hanlde雨滴贴图的uv信息
                aryUVs.Add(new Vector2(fSplashOffset, 0.0f));
                aryUVs.Add(new Vector2(fSplashOffset, 1.0f));
                aryUVs.Add(new Vector2(fSplashOffset + 0.25f, 0.0f));
                aryUVs.Add(new Vector2(fSplashOffset + 0.25f, 1.0f));

                //计算雨滴顶点在世界空间中的偏移
                float fRandomScaleY = Random.Range(0.3f, 0.5f);
                float fRandomScaleZ = Random.Range(0.3f, 0.5f);
                // With the default alpha of 0.5, each drop gets a value in [0.4, 0.6], stored in
                // the normal's z.
                float fRandomAlpha = Random.Range(m_fRainAlpha - 0.1f, m_fRainAlpha + 0.1f);
                // The normal carries the corner signs scaled by the random size in [0.3, 0.5]. The
                // order (-,-), (-,+), (+,-), (+,+) matches the UV corners above.
                aryNormals.Add(new Vector3(-fRandomScaleY, -fRandomScaleZ, fRandomAlpha));
                aryNormals.Add(new Vector3(-fRandomScaleY, fRandomScaleZ, fRandomAlpha));
                aryNormals.Add(new Vector3(fRandomScaleY, -fRandomScaleZ, fRandomAlpha));
                aryNormals.Add(new Vector3(fRandomScaleY, fRandomScaleZ, fRandomAlpha));

                // 这里插入风的扰动noise
                bool bInjectWindNoise = false;
                float fInjectionProbability = Random.Range(0.0f, 1.0f);
                // With the default probability of 0.2, about one drop in five gets a rotated
                // velocity.
                if (fInjectionProbability < m_fDirectionNoiseProbability)
                {
                    bInjectWindNoise = true;
                }

                float fDirectionNoiseValue = Random.Range(-m_fDirectionNoise, m_fDirectionNoise);
                // The velocity is rotated about world up by up to ±30 degrees by default. The
                // Vector3 to Vector4 conversion sets w to 0.
                Vector4 vecParticleVelocity = Quaternion.AngleAxis(fDirectionNoiseValue, Vector3.up) * m_vec3RaindropParticleVelocity;
                if (!bInjectWindNoise)
                {
                    vecParticleVelocity = m_vec3RaindropParticleVelocity;
                }

                aryTangents.Add(vecParticleVelocity);
                aryTangents.Add(vecParticleVelocity);
                aryTangents.Add(vecParticleVelocity);
                aryTangents.Add(vecParticleVelocity);

                //为当前雨滴添加顶点连接信息
                int nIndicesStartIndex = i * INDICES_COUNT_PER_RAIN_DROP;
                aryTriangles[nIndicesStartIndex] = i * VERTICES_COUNT_PER_RAIN_DROP;
                aryTriangles[nIndicesStartIndex + 1] = i * VERTICES_COUNT_PER_RAIN_DROP + 1;
                aryTriangles[nIndicesStartIndex + 2] = i * VERTICES_COUNT_PER_RAIN_DROP + 2;
                aryTriangles[nIndicesStartIndex + 3] = i * VERTICES_COUNT_PER_RAIN_DROP + 2;
                aryTriangles[nIndicesStartIndex + 4] = i * VERTICES_COUNT_PER_RAIN_DROP + 1;
                aryTriangles[nIndicesStartIndex + 5] = i * VERTICES_COUNT_PER_RAIN_DROP + 3;
            }

            this.m_meshRainDropParticles = new Mesh();
            this.m_meshRainDropParticles.SetVertices(aryVertices);
            this.m_meshRainDropParticles.SetNormals(aryNormals);
            this.m_meshRainDropParticles.SetTangents(aryTangents);
            this.m_meshRainDropParticles.SetUVs(0, aryUVs);
            this.m_meshRainDropParticles.SetTriangles(aryTriangles, 0);
        }

        private void ReleaseRainDropParticlesMesh()
        {
            if (this.m_meshRainDropParticles)
            {
                DestroyImmediate(this.m_meshRainDropParticles);
                this.m_meshRainDropParticles = null;
            }
        }

        private void CreateRainDropParticlesMaterial()
        {
            if (m_matRainDrop == null)
            {
                return;
            }

            // DrawMeshInstanced needs instancing enabled on the material.
            m_matRainDrop.enableInstancing = true;
            // These three values are written only here, so later calls to SetRainColor,
            // SetRainDropLengthScale or SetRainDropWidthScale do not reach the shader until the
            // next enable.
            m_matRainDrop.SetColor("m_vec3RainColor", m_RainColor);
            m_matRainDrop.SetFloat("m_fRaindropHeightScale", m_fRainDropLengthScale);
            m_matRainDrop.SetFloat("m_fRaindropWidthScale", m_fRainDropWidthScale);
        }

        private void ReleaseRainDropParticlesMaterial()
        {

        }

        private void UpdateRainProperty()
        {
            // The velocity is recomputed every frame, so SetWindSpeed affects the scroll and the
            // direction value. The per-vertex tangents keep the velocity from when the mesh was
            // built.
            this.m_vec3RaindropParticleVelocity.x = this.m_vec3RainDropDirection.x * this.m_fWindSpeed;
            this.m_vec3RaindropParticleVelocity.y = this.m_vec3RainDropDirection.y * this.m_fWindSpeed;
            this.m_vec3RaindropParticleVelocity.z = this.m_vec3RainDropDirection.z * this.m_fWindSpeed;

            // The offset moves against the velocity. With the defaults and a 0.02 s frame, y gains
            // 0.273 per frame.
            this.m_vec3RaindropParticleOffset -= this.m_vec3RaindropParticleVelocity * Time.deltaTime;
            // Adding the box size before Abs and % wraps small negative values to the top of the
            // range. For example, x of -0.012 becomes |19.988| % 20 = 19.988, keeping every
            // component in [0, 20).
            this.m_vec3RaindropParticleOffset.x = Mathf.Abs(this.m_vec3RaindropParticleOffset.x + RAIN_DROP_PRATICLES_BOX_RANGE) % RAIN_DROP_PRATICLES_BOX_RANGE;
            this.m_vec3RaindropParticleOffset.y = Mathf.Abs(this.m_vec3RaindropParticleOffset.y + RAIN_DROP_PRATICLES_BOX_RANGE) % RAIN_DROP_PRATICLES_BOX_RANGE;
            this.m_vec3RaindropParticleOffset.z = Mathf.Abs(this.m_vec3RaindropParticleOffset.z + RAIN_DROP_PRATICLES_BOX_RANGE) % RAIN_DROP_PRATICLES_BOX_RANGE;

            if (this.m_matRainDrop)
            {
                // 将雨量印射到alpha中
                this.m_matRainDrop.SetFloat("m_fRainIntensity", GetComponent<RainController>().GetRainIntensity());
                this.m_matRainDrop.SetVector("m_vec3RaindropOffset", m_vec3RaindropParticleOffset);
                // Only the direction is sent. Speed reaches the shader only through the offset.
                this.m_matRainDrop.SetVector("m_vec3RaindropVelocity", m_vec3RaindropParticleVelocity.normalized);
            }
        }

        private void UpdateBoxesTransformMatrixArray()
        {
            // The array is null between OnDisable and OnEnable, and the grid is left unchanged
            // when there is no main camera.
            if (Camera.main == null || this.m_aryBoxesTransformMatrix == null)
            {
                return;
            }

            Vector3 vecPositionCam = Camera.main.transform.position;

            // The camera is snapped to its 20 m cell. For example, camera (-5, 12, 47) gives
            // indices (-1, 0, 2) and a corner of (-20, 0, 40).
            float xIndex = Mathf.Floor(vecPositionCam.x / RAIN_DROP_PRATICLES_BOX_RANGE);
            float yIndex = Mathf.Floor(vecPositionCam.y / RAIN_DROP_PRATICLES_BOX_RANGE);
            float zIndex = Mathf.Floor(vecPositionCam.z / RAIN_DROP_PRATICLES_BOX_RANGE);

            Vector3 vecCenterPosition = new Vector3();
            vecCenterPosition.x = xIndex * RAIN_DROP_PRATICLES_BOX_RANGE;
            vecCenterPosition.y = yIndex * RAIN_DROP_PRATICLES_BOX_RANGE;
            vecCenterPosition.z = zIndex * RAIN_DROP_PRATICLES_BOX_RANGE;

            // 更新box的transform
            for (int nXOffset = 0; nXOffset < 3; nXOffset++)
            {
                for (int nYOffset = 0; nYOffset < 3; nYOffset++)
                {
                    int nXYStartIndex = nXOffset * 3 + nYOffset;
                    for (int nZOffset = 0; nZOffset < 3; nZOffset++)
                    {
                        // Box index = (x*3 + y)*3 + z, so x varies slowest and the indices cover 0
                        // to 26 exactly once.
                        int nBoxIndex = nXYStartIndex * 3 + nZOffset;
                        // Each axis gets translations of corner - 20, corner and corner + 20. In
                        // the example above, x takes the values -40, -20 and 0.
                        m_aryBoxesTransformMatrix[nBoxIndex].m03 = vecCenterPosition.x + (nXOffset - 1) * RAIN_DROP_PRATICLES_BOX_RANGE;
                        m_aryBoxesTransformMatrix[nBoxIndex].m13 = vecCenterPosition.y + (nYOffset - 1) * RAIN_DROP_PRATICLES_BOX_RANGE;
                        m_aryBoxesTransformMatrix[nBoxIndex].m23 = vecCenterPosition.z + (nZOffset - 1) * RAIN_DROP_PRATICLES_BOX_RANGE;
                    }
                }
            }
        }

        private void DrawRainDropParticlesBoxes()
        {
            if (m_matRainDrop == null || m_aryBoxesTransformMatrix == null || m_meshRainDropParticles == null)
            {
                return;
            }

            // Without instancing support the rain is not drawn at all.
            if (!SystemInfo.supportsInstancing)
            {
                return;
            }

            // One draw per frame, rendered only by the main camera, with shadow casting off,
            // receiveShadows false and layer 0.
            Graphics.DrawMeshInstanced(m_meshRainDropParticles, 0, m_matRainDrop, m_aryBoxesTransformMatrix,
                RAIN_DROP_PARTICLES_BOX_COUNT, null, UnityEngine.Rendering.ShadowCastingMode.Off, false, 0, Camera.main);
        }
    }
}
