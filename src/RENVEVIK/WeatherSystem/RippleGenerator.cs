/*
 * Simulates rain ripples as a damped wave on a 128x128 height field and renders the result into a
 * texture that other code fetches with GetRenderTexture. Three half-float step maps form a ring.
 * Each active frame, UpdateRipplesCount stamps small height bumps into the map that the coming
 * step will read as current. DrawRippleStepMap then renders the next heights from the previous and
 * current maps, and DrawRipplesNormalMap draws the current map through the normal-map material.
 * OnEnable must build the textures, meshes and materials before the fluid weights and initial
 * heights are written, and OnDisable destroys them again.
 */
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using UnityEngine;

namespace RENVEVIK.WeatherSystem
{
    /// <summary>
    /// Runs in edit mode too, so OnEnable and Update also build and step the simulation in the
    /// editor. It needs a RainController on the same GameObject for the rain intensity.
    /// </summary>
    [ExecuteInEditMode]	
    [DisallowMultipleComponent]
    [HideInInspector]
    public class RippleGenerator : MonoBehaviour
	{
		//
		// Static member variables
		//
		
		//--------------------------------------------------------------------------------
		// Static member variables
		//--------------------------------------------------------------------------------
		
		private const int 					c_nRenderTextureSize = 128;

        /// <summary>
        /// Disturbance positions are divided by this, so a position of ±64 maps to ±1, the edge of
        /// the -1..1 square the meshes are drawn in.
        /// </summary>
        private const int c_nRenderTextureHalfSize = 64;
		
		/// <summary>
		/// These four constants feed only CalculateFluidParameters, except that c_fDamping is also
		/// reused by UpdateDisturbPointMesh as the height falloff per ring of a bump.
		/// </summary>
		private const float 				c_fStepSize         = 0.04f;		// spatial step size
		private const float 				c_fStepInterval     = 0.2f;			// time step size
		private const float 				c_fSpeed            = 0.05f;		// wave speed
		private const float 				c_fDamping          = 0.2f;         // viscous damping
		
		private const float 				c_fRippleHeight     = 0.3f;			// ripple height
		/// <summary>
		/// Offset of a bump's outer vertices before division by c_nRenderTextureHalfSize: 0.2 / 64
		/// ≈ 0.0031 units, against a texel width of 2 / 128 = 0.0156 in the -1..1 square.
		/// </summary>
		private const float 				c_fRippleRadius     = 0.2f;			// ripple radius

        /// <summary>
        /// Unit offsets of the 3x3 bump grid, listed row by row from top (y = +1) to bottom. Index
        /// i here matches vertex i in CreateDisturbPointMesh, whose triangles address vertices as
        /// row * 3 + column.
        /// </summary>
        private readonly Vector2[] c_aryDisturbPointMeshOffsets       = {  new Vector2(-1.0f,  1.0f),        // left top corner
                                                                        new Vector2(+0.0f,  1.0f),        // top
                                                                        new Vector2(+1.0f,  1.0f),        // right top corner
                                                                        new Vector2(-1.0f,  0.0f),        // left
                                                                        new Vector2(+0.0f,  0.0f),        // center
                                                                        new Vector2(+1.0f,  0.0f),        // right
                                                                        new Vector2(-1.0f, -1.0f),        // left bottom corner
                                                                        new Vector2(+0.0f, -1.0f),        // bottom
                                                                        new Vector2(+1.0f, -1.0f) };      // right bottom corner

		//
		// Member variables
		//
		
		//--------------------------------------------------------------------------------
		// Member variables
		//--------------------------------------------------------------------------------
		
		private RenderTexture				m_rtPrevStepMap; 				// previous step map
		/// <summary>
		/// The three step maps hold successive heights. Their roles as previous, current and next
		/// rotate with m_nDrawFrameCount, so the field names match their roles only while the
		/// counter is 0.
		/// </summary>
		private RenderTexture				m_rtCurrStepMap; 				// current step map
		private RenderTexture				m_rtNextStepMap; 				// next step map
		/// <summary>
		/// Same size as the step maps but ARGB32. It is redrawn every active frame, and
		/// GetRenderTexture returns null before OnEnable and after OnDisable.
		/// </summary>
		private RenderTexture				m_rtRipplesNormalMap; 			// normal map to simulate ripples


        /// <summary>
        /// Height given to each new bump. Awake does not reset these three tunables, so values
        /// serialized on the component are kept.
        /// </summary>
        [HideInInspector]
        public float                        m_fRippleSize = c_fRippleHeight; // ripple height
        [HideInInspector]
        public float                        m_fRippleDensity = 30.0f;
        [HideInInspector]
        public float                        m_fRippleFrequency = 0.04f;

        /// <summary>
        /// Countdown to the next batch, where a negative value means a batch is due.
        /// InitRippleHeightMap sets it to -1 so the first active frame spawns one.
        /// </summary>
        private float                       m_fElapseTime;
        /// <summary>
        /// Ring position 0, 1 or 2, which selects the map read as previous, the map read as current
        /// and the map written.
        /// </summary>
        private int                         m_nDrawFrameCount;

        /// <summary>
        /// Vertex buffer reused for every bump; UpdateDisturbPointMesh overwrites all nine entries
        /// before each draw.
        /// </summary>
        private Vector3[]                   m_listDisturbPointVertices;             // vertex coordinate of disturbing point
		private Mesh						m_meshDisturbPoint;
        /// <summary>
        /// Awake clears this and OnEnable replaces it with a fresh copy of Materials/DisturbStep,
        /// so a material assigned in the inspector is not the one drawn with.
        /// </summary>
        public Material                     m_matDisturbStep;			    	// material using disturb step shader

		/// <summary>
		/// Two-triangle square reused for every full-target pass: stepping, normal map drawing and
		/// initialization.
		/// </summary>
		private Mesh 						m_meshRipplesHeight; 			// mesh to simulate ripple height
        public  Material                    m_matRipplesHeight; 				// material using ripples height shader
        public  Material                    m_matRipplesNormalMap; 			// material using ripples normal map shader

		//
		// Member Functions
		//

		//--------------------------------------------------------------------------------
		// Public member functions
		//--------------------------------------------------------------------------------	

		public void SetRippleSize(float fRippleSize)
		{
			// A plain store; the new size affects only bumps spawned after this call.
			if (m_fRippleSize != fRippleSize)
			{
				m_fRippleSize = fRippleSize;
			}
		}
		
		public float GetRipplesSize()
		{
			return m_fRippleSize;
		}

		public void SetRippleFrequency(float fRippleFrequency)
		{
			// Takes effect when the current countdown next expires, because m_fElapseTime is
			// reloaded from this value only then.
			if (m_fRippleFrequency != fRippleFrequency)
			{
				m_fRippleFrequency = fRippleFrequency;
			}
		}

		public float GetRippleFrequency()
		{
			return m_fRippleFrequency;
		}
		
		public void SetRippleDensity(float fRippleDensity)
		{
			// Read at each batch, so the change applies from the next batch on.
			if (m_fRippleDensity != fRippleDensity)
			{
				m_fRippleDensity = fRippleDensity;
			}
		}
		
		public float GetRippleDensity()
		{
			return m_fRippleDensity;
		}
		
		public RenderTexture GetRenderTexture()
		{
			return m_rtRipplesNormalMap;
		}
		
		
		//--------------------------------------------------------------------------------
		// Private member functions
		//--------------------------------------------------------------------------------	
		
		private void Awake()
		{
			// Clears every resource reference, including the public material fields, before
			// OnEnable creates them. The Release methods then treat null as nothing to destroy.
			m_rtPrevStepMap 	= null;
			m_rtCurrStepMap 	= null;
			m_rtNextStepMap 	= null;
			m_rtRipplesNormalMap= null;

            m_meshDisturbPoint  = null;
            m_matDisturbStep     = null;
            m_matRipplesHeight  = null;
            m_matRipplesNormalMap = null;
        }
		
		
		/// <summary>
		/// Order matters here: CalculateFluidParameters needs m_matRipplesHeight, and
		/// InitRippleHeightMap needs the step maps and m_meshRipplesHeight created above.
		/// </summary>
		private void OnEnable()
		{
			//
			// create render textures
			//
			CreateRenderTextures();

			//
			// create mesh and material to draw disturb point
			//
			CreateDisturbPointMesh();
			
			CreateDisturbMaterial();
			
			//
			// create mesh and material to simulate ripple height
			//
			CreateRipplesHeightMapMesh();
			
			CreateRipplesHeightMaterial();
			
			//
			// create material to simulate ripple normal map
			//
            CreateRipplesNormalMapMaterial();

            //
            // calculate fluid parameter for simulation
            //
            CalculateFluidParameters();

            //
            // initialize ripple height map
            //
            InitRippleHeightMap();
        }

        /// <summary>
        /// Each Release method checks for null and clears its field, so a repeated disable destroys
        /// nothing twice.
        /// </summary>
        private void OnDisable()
		{
			ReleaseRipplesNormalMapMaterial();
			ReleaseRipplesHeightMaterial();
			ReleaseRipplesHeightMapMesh();
			ReleaseDisturbMaterial();
			ReleaseDisturbPointMesh();
			ReleaseRenderTexture();
		}


		private void Update()
		{
            // Without an active WeatherSystem the simulation is frozen, not reset; the step maps
            // and counters keep their state until it is toggled back on.
            if (WeatherSystem.instance == null || !WeatherSystem.instance.toggle)
            {
                return;
            }

            // Bumps must be stamped before stepping so they land in the map that this frame's step
            // reads as current.
            UpdateRipplesCount();

			DrawRippleStepMap();
			
			// The normal pass reads the map that was current for this step, not the one just
			// written, so the normals trail the newest heights by one step.
			DrawRipplesNormalMap();
        }


        private void UpdateRipplesCount()
		{
            // Looks up RainController on this GameObject on every call; if the component is
            // absent, the call throws.
            float fRainIntensity = gameObject.GetComponent<RainController>().GetRainIntensity();

			// Example: density 30 at intensity 0.5 gives 15. Because the loop bound below is a
			// float, fractions round up, so 2.5 gives three bumps (i = 0, 1, 2).
			float fRipplesCount = m_fRippleDensity * fRainIntensity;

			// The timer is reloaded rather than accumulated, so at most one batch spawns per
			// frame. Example: frequency 0.04 at 60 fps (deltaTime ≈ 0.0167) counts 0.0233, 0.0067,
			// -0.01, so a batch comes every third frame.
			if (m_fElapseTime < 0.0f)
			{
				m_fElapseTime = m_fRippleFrequency;
				
				for(int i=0;i<fRipplesCount;++i)
				{
					// Positions in -60..60 become about -0.94..0.94 after division by 64 in
					// UpdateDisturbPointMesh, which keeps bumps inside the -1..1 square.
					float fPosX = UnityEngine.Random.Range(-60.0f, 60.0f);
					float fPosZ = UnityEngine.Random.Range(-60.0f, 60.0f);

					//
					// generate disturb point to each step map
					//
					switch (m_nDrawFrameCount)
					{
						case 0:
							GenerateDisturbPoint(m_rtCurrStepMap, new Vector2(fPosX, fPosZ), m_fRippleSize, c_fRippleRadius);
							break;
						
						case 1:
							GenerateDisturbPoint(m_rtNextStepMap, new Vector2(fPosX, fPosZ), m_fRippleSize, c_fRippleRadius);
							break;
						
						case 2:
							GenerateDisturbPoint(m_rtPrevStepMap, new Vector2(fPosX, fPosZ), m_fRippleSize, c_fRippleRadius);
							break;
					}
				}
			}
			
			m_fElapseTime -= Time.deltaTime;
		}
		
		/// <summary>
		/// Advances the wave one step per frame by rotating three maps. Step 0 reads Prev and Curr
		/// and writes Next; step 1 reads Curr and Next and writes Prev; step 2 reads Next and Prev
		/// and writes Curr; then the counter wraps to 0. The written map is always the oldest,
		/// which no later step still needs.
		/// </summary>
		private void DrawRippleStepMap()
		{
			switch (m_nDrawFrameCount)
			{
				case 0:
				{
					//
					// provide each step map to shader
					//
					m_matRipplesHeight.SetTexture("g_texPrevStepMap", m_rtPrevStepMap);
					m_matRipplesHeight.SetTexture("g_texCurrStepMap", m_rtCurrStepMap);
					// _MainTex of the normal material points at the current map, not at the one
					// written just below.
					m_matRipplesNormalMap.SetTexture("_MainTex", m_rtCurrStepMap);

					//
					// draw next step map
					//
					m_rtNextStepMap.DiscardContents();
					// Contents are discarded first because this pass redraws the whole square.
					Graphics.SetRenderTarget(m_rtNextStepMap);
					m_matRipplesHeight.SetPass(0);
					Graphics.DrawMeshNow(m_meshRipplesHeight, Matrix4x4.identity);

					m_nDrawFrameCount++;
					break;
				}

				case 1:
				{
					m_matRipplesHeight.SetTexture("g_texPrevStepMap", m_rtCurrStepMap);
					m_matRipplesHeight.SetTexture("g_texCurrStepMap", m_rtNextStepMap);
					m_matRipplesNormalMap.SetTexture("_MainTex", m_rtNextStepMap);

					m_rtPrevStepMap.DiscardContents();
					Graphics.SetRenderTarget(m_rtPrevStepMap);
					m_matRipplesHeight.SetPass(0);
					Graphics.DrawMeshNow(m_meshRipplesHeight, Matrix4x4.identity);

					m_nDrawFrameCount++;
					break;
				}

				case 2:
				{
					m_matRipplesHeight.SetTexture("g_texPrevStepMap", m_rtNextStepMap);
					m_matRipplesHeight.SetTexture("g_texCurrStepMap", m_rtPrevStepMap);
					m_matRipplesNormalMap.SetTexture("_MainTex", m_rtPrevStepMap);

					m_rtCurrStepMap.DiscardContents();
					Graphics.SetRenderTarget(m_rtCurrStepMap);
					m_matRipplesHeight.SetPass(0);
					Graphics.DrawMeshNow(m_meshRipplesHeight, Matrix4x4.identity);

					m_nDrawFrameCount = 0;
					break;
				}
			}
		}
		
		
		/// <summary>
		/// Its input texture is set by DrawRippleStepMap, so this must run after that method in the
		/// same frame.
		/// </summary>
		private void DrawRipplesNormalMap()
		{
			m_rtRipplesNormalMap.DiscardContents();
			Graphics.SetRenderTarget(m_rtRipplesNormalMap);
			m_matRipplesNormalMap.SetPass(0);
			Graphics.DrawMeshNow(m_meshRipplesHeight, Matrix4x4.identity);
		}
		
		
		/// <summary>
		/// Computes three weights from the constants and stores them on the height material. With
		/// the values here, damping × interval = 0.04, fZeta = 2.04 and fCoeff = 0.05² × 0.2² /
		/// 0.04² = 0.0625. That gives g_fK1 = -1.96 / 2.04 ≈ -0.961, g_fK2 = 3.5 / 2.04 ≈ 1.716 and
		/// g_fK3 = 0.125 / 2.04 ≈ 0.061.
		/// </summary>
		private void CalculateFluidParameters()
		{
			float fZeta = c_fDamping * c_fStepInterval + 2.0f;
			float fCoeff = (Mathf.Pow(c_fSpeed, 2) * Mathf.Pow(c_fStepInterval, 2)) / Mathf.Pow(c_fStepSize, 2);
			m_matRipplesHeight.SetFloat("g_fK1", (c_fDamping * c_fStepInterval - 2.0f) / fZeta);
			m_matRipplesHeight.SetFloat("g_fK2", (4 - 8 * fCoeff) / fZeta);
			m_matRipplesHeight.SetFloat("g_fK3", (2 * fCoeff) / fZeta);
		}
		
		
		/// <summary>
		/// Rebuilds the shared bump mesh for this point and draws it into rtTarget. Unlike the step
		/// passes it does not discard the target first, and it leaves rtTarget as the active render
		/// target.
		/// </summary>
		private void GenerateDisturbPoint( RenderTexture 	rtTarget, 
										   Vector2 			vec2Point, 
										   float 			fHeight, 
										   float 			fRadius)
		{
            UpdateDisturbPointMesh(vec2Point, fRadius, fHeight);
			
			Graphics.SetRenderTarget(rtTarget);
			m_matDisturbStep.SetPass(0);
			Graphics.DrawMeshNow(m_meshDisturbPoint, Matrix4x4.identity);
		}
		
		
		/// <summary>
		/// Creates four 128x128 textures with no depth buffer. The step maps use RHalf, one 16-bit
		/// float channel that can hold negative heights. Repeat wrap makes samples past one edge
		/// come from the opposite edge, and Point filtering returns exact texel values instead of
		/// blends.
		/// </summary>
		private void CreateRenderTextures()
		{
			//
			// Create Previous Step Map
			//
			m_rtPrevStepMap 		= new RenderTexture(c_nRenderTextureSize, c_nRenderTextureSize, 0, RenderTextureFormat.RHalf);
			m_rtPrevStepMap.name	= "Previous Step Map";
			m_rtPrevStepMap.wrapMode = TextureWrapMode.Repeat;
			m_rtPrevStepMap.filterMode = FilterMode.Point;
			
			
			//
			// Create Current Step Map
			//
			m_rtCurrStepMap 		= new RenderTexture(c_nRenderTextureSize, c_nRenderTextureSize, 0, RenderTextureFormat.RHalf);
			m_rtCurrStepMap.name	= "Current Step Map";
			m_rtCurrStepMap.wrapMode = TextureWrapMode.Repeat;
			m_rtCurrStepMap.filterMode = FilterMode.Point;
			
			
			//
			// Create Next Step Map
			//
			m_rtNextStepMap 		= new RenderTexture(c_nRenderTextureSize, c_nRenderTextureSize, 0, RenderTextureFormat.RHalf);
			m_rtNextStepMap.name	= "Next Step Map";
			m_rtNextStepMap.wrapMode = TextureWrapMode.Repeat;
			m_rtNextStepMap.filterMode = FilterMode.Point;
			

			//
			// Create Ripples Normal Map
			//
			m_rtRipplesNormalMap 		= new RenderTexture(c_nRenderTextureSize, c_nRenderTextureSize, 0, RenderTextureFormat.ARGB32);
			m_rtRipplesNormalMap.name	= "Ripples Normal Map";
			m_rtRipplesNormalMap.wrapMode = TextureWrapMode.Repeat;
			m_rtRipplesNormalMap.filterMode = FilterMode.Point;
        }
		
		
		/// <summary>
		/// Uses DestroyImmediate, which also works in edit mode, where Destroy is not allowed.
		/// </summary>
		private void ReleaseRenderTexture()
		{
			if (m_rtPrevStepMap != null)
			{
				Object.DestroyImmediate(m_rtPrevStepMap);
				m_rtPrevStepMap = null;
			}

			if (m_rtCurrStepMap != null)
			{
				Object.DestroyImmediate(m_rtCurrStepMap);
				m_rtCurrStepMap = null;
			}
			
			if (m_rtNextStepMap != null)
			{
				Object.DestroyImmediate(m_rtNextStepMap);
				m_rtNextStepMap = null;
			}

			if (m_rtRipplesNormalMap != null)
			{
				Object.DestroyImmediate(m_rtRipplesNormalMap);
				m_rtRipplesNormalMap = null;
			}
		}
		
		
		/// <summary>
		/// Builds a 3x3 vertex grid as 2x2 cells of two triangles each, 24 indices in all. Vertex i
		/// sits at row i / 3, column i % 3, matching c_aryDisturbPointMeshOffsets; for example, the
		/// top-left cell uses triangles 0-3-4 and 0-4-1. Positions stay zero until
		/// UpdateDisturbPointMesh fills them.
		/// </summary>
		private void CreateDisturbPointMesh()
		{
            //
            // create vertex by clockwise order
            //
            m_listDisturbPointVertices = new Vector3[9];
  
            int nVertexIndxer = 0;
            int[] aryVertexIndices = new int[24];
            for (int nRowIndex = 0; nRowIndex < 2; ++nRowIndex)
            {
                for (int nColIndex = 0; nColIndex < 2; ++nColIndex)
                {
                    aryVertexIndices[nVertexIndxer++] = (nRowIndex + 0) * 3 + (nColIndex + 0);
                    aryVertexIndices[nVertexIndxer++] = (nRowIndex + 1) * 3 + (nColIndex + 0);
                    aryVertexIndices[nVertexIndxer++] = (nRowIndex + 1) * 3 + (nColIndex + 1);
                    aryVertexIndices[nVertexIndxer++] = (nRowIndex + 0) * 3 + (nColIndex + 0);
                    aryVertexIndices[nVertexIndxer++] = (nRowIndex + 1) * 3 + (nColIndex + 1);
                    aryVertexIndices[nVertexIndxer++] = (nRowIndex + 0) * 3 + (nColIndex + 1);
                }
            }

            m_meshDisturbPoint = new Mesh();
            m_meshDisturbPoint.vertices = m_listDisturbPointVertices;
            m_meshDisturbPoint.triangles = aryVertexIndices;
        }

        /// <summary>
        /// Places the nine vertices around vec2Center, scaled to the -1..1 square, and stores the
        /// height in z. The height is lowered by c_fDamping per unit of Manhattan distance from the
        /// center. Example: with height 0.3, the center gets 0.3, edge midpoints 0.3 × 0.8 = 0.24
        /// and corners 0.3 × 0.6 = 0.18.
        /// </summary>
        private void UpdateDisturbPointMesh(Vector2 vec2Center, float fRadius, float fHeight)
        {
            for (int i = 0; i < m_listDisturbPointVertices.Length; i++)
            {
                m_listDisturbPointVertices[i].x = (vec2Center.x + fRadius * c_aryDisturbPointMeshOffsets[i].x) / c_nRenderTextureHalfSize;
                m_listDisturbPointVertices[i].y = (vec2Center.y + fRadius * c_aryDisturbPointMeshOffsets[i].y) / c_nRenderTextureHalfSize;

                float fLeanness = Mathf.Abs(c_aryDisturbPointMeshOffsets[i].x) + Mathf.Abs(c_aryDisturbPointMeshOffsets[i].y);
                m_listDisturbPointVertices[i].z = fHeight * (1 - c_fDamping * fLeanness);
            }

            // Reassigning the array uploads the changed positions; editing the array alone leaves
            // the mesh unchanged.
            m_meshDisturbPoint.vertices = m_listDisturbPointVertices;
        }
		
		
		private void ReleaseDisturbPointMesh()
		{
			if (m_meshDisturbPoint != null)
			{
				Object.DestroyImmediate(m_meshDisturbPoint);
				m_meshDisturbPoint = null;
			}
		}
		
		
		private void CreateDisturbMaterial()
		{
			// Instantiate gives this component its own material copy, so setting textures or
			// floats on it leaves the shared asset untouched. It throws if the resource cannot be
			// loaded.
			m_matDisturbStep = (Material)Instantiate(Resources.Load("Materials/DisturbStep", typeof(Material)));
        }
		
		
		private void ReleaseDisturbMaterial()
		{
			if (m_matDisturbStep != null)
			{
				Object.DestroyImmediate(m_matDisturbStep);
				m_matDisturbStep = null;
			}
		}
		
		
		/// <summary>
		/// Four corners at ±1 joined by two triangles, 0-2-1 and 1-2-3, forming the square used for
		/// every full-target pass.
		/// </summary>
		private void CreateRipplesHeightMapMesh()
		{
			List<Vector3> vertices = new List<Vector3>();
			vertices.Add(new Vector3(-1.0f, -1.0f, 0.0f));
			vertices.Add(new Vector3(-1.0f, +1.0f, 0.0f));
			vertices.Add(new Vector3(+1.0f, -1.0f, 0.0f));
			vertices.Add(new Vector3(+1.0f, +1.0f, 0.0f));

			int nIndices = 0;
			int[] indices = new int[6];
			indices[nIndices++] = 0;
			indices[nIndices++] = 2;
			indices[nIndices++] = 1;
			indices[nIndices++] = 1;
			indices[nIndices++] = 2;
			indices[nIndices++] = 3;
			
			m_meshRipplesHeight = new Mesh();
			m_meshRipplesHeight.SetVertices(vertices);
			m_meshRipplesHeight.SetTriangles(indices, 0);
		}
		
		
		private void ReleaseRipplesHeightMapMesh()
		{
			if (m_meshRipplesHeight != null)
			{
				Object.DestroyImmediate(m_meshRipplesHeight);
				m_meshRipplesHeight = null;
			}
		}
		
		
		private void CreateRipplesHeightMaterial()
		{
			m_matRipplesHeight = (Material)Instantiate(Resources.Load("Materials/RipplesHeight", typeof(Material)));
        }
		
		
		private void ReleaseRipplesHeightMaterial()
		{
			if (m_matRipplesHeight != null)
			{
				Object.DestroyImmediate(m_matRipplesHeight);
				m_matRipplesHeight = null;
			}
		}
		
		
		private void CreateRipplesNormalMapMaterial()
		{
			m_matRipplesNormalMap = (Material)Instantiate(Resources.Load("Materials/RipplesNormalMap", typeof(Material)));
		}
		
		
		private void ReleaseRipplesNormalMapMaterial()
		{
			if (m_matRipplesNormalMap != null)
			{
				Object.DestroyImmediate(m_matRipplesNormalMap);
				m_matRipplesNormalMap = null;
			}
		}

        /// <summary>
        /// Resets the timer to -1 so the first active frame spawns a batch, resets the ring to
        /// position 0, then fills Prev and Curr with the init material. Next is left alone because
        /// step 0 writes it before anything reads it.
        /// </summary>
        private void InitRippleHeightMap()
        {
            m_fElapseTime = -1.0f;
            m_nDrawFrameCount = 0;

            // A temporary copy, destroyed at the end of this method.
            Material matInitRippleHeightMap = (Material)Instantiate(Resources.Load("Materials/InitRippleHeightMap", typeof(Material)));

            //
            // Initialize prev step map
            //
            m_rtPrevStepMap.DiscardContents();
            Graphics.SetRenderTarget(m_rtPrevStepMap);
            matInitRippleHeightMap.SetPass(0);
            Graphics.DrawMeshNow(m_meshRipplesHeight, Matrix4x4.identity);

            //
            // Initialize current step map
            //
            m_rtCurrStepMap.DiscardContents();
            Graphics.SetRenderTarget(m_rtCurrStepMap);
            matInitRippleHeightMap.SetPass(0);
            Graphics.DrawMeshNow(m_meshRipplesHeight, Matrix4x4.identity);

            //
            // Reset render texture
            //
            Graphics.SetRenderTarget(null);

            Object.DestroyImmediate(matInitRippleHeightMap);
        }
    }
}
