/*
 * Keeps a fixed pool of splash flipbook animations and packs the running ones into arrays for one
 * instanced draw. SplashAnimation tracks one splash's elapsed time against a randomized duration
 * and turns it into a cell of a 4x4 sprite sheet. SplashAnimationManager is a lazily created
 * singleton shared by every caller, and CreateObjectPool must run before the per-frame calls.
 * AddSplashAnimation reuses the first finished slot, UpdateSplashesList advances every slot, and
 * UpdateSplashPropertiesList moves the unfinished ones to the front of the data and matrix arrays.
 */
using System;
using UnityEngine;

namespace RENVEVIK.WeatherSystem
{
    public class SplashAnimation
    {
        //
        // Static member variables
        //

        //--------------------------------------------------------------------------------
        // Static member variables
        //--------------------------------------------------------------------------------
        
        private const int SPLASH_FRAME_COUNT = 16;

        /// <summary>
        /// Time since Reset; a slot counts as finished once this reaches
        /// m_fSplashCurrentPlayDuration.
        /// </summary>
        private float                                       m_fElapseTime;
        private float                                       m_fSplashCurrentPlayDuration;
        /// <summary>
        /// Sprite sheet cell coordinates, stored as floats because they go straight into Vector4
        /// animation data.
        /// </summary>
        private float                                       m_nRowIndex;
        private float                                       m_nColumnIndex;
        private float                                       m_fSplashAnimationScale;
        private float                                       m_fSplashAnimationAlpha;
        private Vector3                                     m_vec3SplashAnimationPosition;

        /// <summary>
        /// Setting elapsed equal to the duration makes a new instance count as finished, so fresh
        /// pool slots are free.
        /// </summary>
        public SplashAnimation()
        {
            m_vec3SplashAnimationPosition   = new Vector3();
            m_fSplashCurrentPlayDuration    = 1.2f;
            m_fElapseTime                   = m_fSplashCurrentPlayDuration;
        }

        /// <summary>
        /// Computes the cell from the time before this frame's delta is added. Example: duration
        /// 1.0 and elapsed 0.2 give frame 3.2, row floor(3.2 % 4) = 3 and column 3 - floor(0.8) =
        /// 3; elapsed 0.55 gives 8.8, row 0, column 1. Finished splashes keep their last cell.
        /// </summary>
        public void Update()
        {
            if ( m_fElapseTime < m_fSplashCurrentPlayDuration)
            {
                float fRelativeFrameIndex = (m_fElapseTime / m_fSplashCurrentPlayDuration) * SPLASH_FRAME_COUNT;
                
                m_nRowIndex     = Mathf.Floor(fRelativeFrameIndex % 4);
                m_nColumnIndex  = 3 - Mathf.Floor(fRelativeFrameIndex / 4);
            }

            m_fElapseTime += Time.deltaTime;
        }

        public void Reset(Vector3 vec3TargetPosition, float fScale, float fAlpha)
        {
            // Row and column stay 0 until the next Update, so a splash added after
            // UpdateSplashesList is packed with cell 0, 0 on its first frame.
            m_nRowIndex     = 0.0f;
            m_nColumnIndex  = 0.0f;

            m_fSplashAnimationAlpha             = fAlpha;
            // Each playback lasts 0.8 to 1.2 seconds, and for about half the splashes the scale
            // turns negative, which flips the sign of all three matrix scales.
            m_fSplashCurrentPlayDuration        = UnityEngine.Random.Range(0.8f, 1.2f);
            m_fSplashAnimationScale             = fScale * ((UnityEngine.Random.Range(0.0f, 1.0f) > 0.5f) ? -1.0f : 1.0f);
            m_vec3SplashAnimationPosition       = vec3TargetPosition;

            m_fElapseTime                       = 0.0f;
        }

        public bool IsComplete()
        {
            return (m_fElapseTime >= m_fSplashCurrentPlayDuration);
        }

        public float GetRowIndex()
        {
            return m_nRowIndex;
        }

        public float GetColumnIndex()
        {
            return m_nColumnIndex;
        }

        public float GetSplashAnimationAlpha()
        {
            return m_fSplashAnimationAlpha;
        }

        public float GetSplashAnimationScale()
        {
            return m_fSplashAnimationScale;
        }

        public Vector3 GetSplashAnimationPosition()
        {
            return m_vec3SplashAnimationPosition;
        }
    }


    public class SplashAnimationManager
    {
        /// <summary>
        /// Created on the first GetInstance call and never cleared, so it outlives the components
        /// that use it.
        /// </summary>
        private static SplashAnimationManager               s_instance;

        private Matrix4x4[]                                 m_arySplashTransformMatrices;
        private Vector4[]                                   m_arySplashAnimationData;
        private int                                         m_nMaxObjectCount;
        private int                                         m_nRunningObjectCount;
        private SplashAnimation[]                           m_arySplashAnimationPool;

        private SplashAnimationManager()
        {

        }
        public static SplashAnimationManager GetInstance()
        {
            if (s_instance == null)
            {
                s_instance = new SplashAnimationManager();
            }
            return s_instance;
        }
        /// <summary>
        /// Replaces any existing pool, with every slot starting finished. The data and matrix
        /// arrays match the pool length, so UpdateSplashPropertiesList cannot index past them.
        /// </summary>
        public void CreateObjectPool(int nMaxCount)
        {
            m_nMaxObjectCount = nMaxCount;

            //
            // create an array using given size and initialize all with instance of splash parameter class
            //
            m_arySplashAnimationPool = new SplashAnimation[nMaxCount];
            for ( int i = 0; i < m_arySplashAnimationPool.Length; i++)
            {
                m_arySplashAnimationPool[i] = new SplashAnimation();
            }

            m_arySplashAnimationData            = new Vector4[nMaxCount];
            m_arySplashTransformMatrices        = new Matrix4x4[nMaxCount];
        }
        /// <summary>
        /// After this, the per-frame calls need CreateObjectPool again, because UpdateSplashesList
        /// iterates the pool array.
        /// </summary>
        public void ReleaseObjectPool()
        {
            m_arySplashAnimationData = null;
            m_arySplashTransformMatrices = null;
            if ( m_arySplashAnimationPool != null)
            {
                for ( int i = 0; i < m_arySplashAnimationPool.Length; i++)
                {
                    m_arySplashAnimationPool[i] = null;
                }
                m_arySplashAnimationPool = null;
                m_nMaxObjectCount = 0;
            }
        }
        /// <summary>
        /// Linear scan that returns the first finished slot, or -1 when the pool is empty or every
        /// slot is running.
        /// </summary>
        private int GetFreeSplashAnimationIndex()
        {
            if (m_nMaxObjectCount == 0)
            {
                return -1;
            }

            for ( int i = 0; i < m_nMaxObjectCount; i++)
            {
                if (m_arySplashAnimationPool[i].IsComplete())
                {
                    return i;
                }
            }

            return -1;
        }
        public void AddSplashAnimation(Vector3 vec3Position, float fScale, float fAlpha)
        {
            int nFreeParameterIndex = GetFreeSplashAnimationIndex();
            // When the pool is full, the request is dropped silently.
            if ( nFreeParameterIndex != -1)
            {
                m_arySplashAnimationPool[nFreeParameterIndex].Reset( vec3Position, fScale, fAlpha);
            }
        }
        public void UpdateSplashesList()
        {
            foreach ( var splash in m_arySplashAnimationPool)
            {
                splash.Update();
            }
        }
        public void UpdateSplashPropertiesList()
        {
            // Compacts the running splashes into the front of both arrays in pool order and counts
            // them; entries past the count keep values from earlier frames.
            m_nRunningObjectCount = 0;

            for ( int i = 0; i < m_arySplashAnimationPool.Length; i++)
            {
                SplashAnimation splash = m_arySplashAnimationPool[i];
                if (splash.IsComplete() == false)
                {
                    m_arySplashAnimationData[m_nRunningObjectCount].x = splash.GetRowIndex();
                    m_arySplashAnimationData[m_nRunningObjectCount].y = splash.GetColumnIndex();
                    m_arySplashAnimationData[m_nRunningObjectCount].z = splash.GetSplashAnimationAlpha();

                    // Writes the matrix field by field. The other entries are never written and
                    // stay zero from the array's creation, so each matrix holds the scale on its
                    // diagonal and the translation in its last column.
                    m_arySplashTransformMatrices[m_nRunningObjectCount].m00 = splash.GetSplashAnimationScale();
                    m_arySplashTransformMatrices[m_nRunningObjectCount].m11 = splash.GetSplashAnimationScale();
                    m_arySplashTransformMatrices[m_nRunningObjectCount].m22 = splash.GetSplashAnimationScale();
                    m_arySplashTransformMatrices[m_nRunningObjectCount].m33 = 1.0f;
                    Vector3 vec3Position = splash.GetSplashAnimationPosition();
                    m_arySplashTransformMatrices[m_nRunningObjectCount].m03 = vec3Position.x;
                    m_arySplashTransformMatrices[m_nRunningObjectCount].m13 = vec3Position.y;
                    m_arySplashTransformMatrices[m_nRunningObjectCount].m23 = vec3Position.z;
                    
                    m_nRunningObjectCount++;
                }             
            }
        }
        public Matrix4x4[] GetSplashTransformMatrices()
        {
            return m_arySplashTransformMatrices;
        }
        public Vector4[] GetSplashAnimationData()
        {
            return m_arySplashAnimationData;
        }
        public int GetSplashAnimationCount()
        {
            return m_nRunningObjectCount;
        }
    }
}
