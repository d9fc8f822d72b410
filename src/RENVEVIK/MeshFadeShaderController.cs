/*
 * Fades a skinned mesh over time by writing 1 minus an eased ratio into the shader float
 * _FadeRatio through a MaterialPropertyBlock. A ratio rising from 0 to 1 therefore drives the
 * value from 1 to 0. Start finds the first child SkinnedMeshRenderer and an optional
 * CapsuleCollider, then measures the collider's top and bottom points. SetValueToShader pushes
 * that height and those points into the shared material. ChangeToMeshFadeMat swaps in a fade
 * material while keeping _MainTex, and OnEnable resets the clock so re-enabling replays the fade.
 */
using SLua;
using UnityEngine;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class MeshFadeShaderController : UnityEngine.MonoBehaviour
    {
        public AnimationCurve dissolveRatioCurve = new AnimationCurve();
        public float dissolveRatioMultiply = 1f;
        public float totalTime = 3f;
        public float currentTime;
        public float delayTime;
        //【备注】使用简单的lerp插值，不考虑曲线
        public bool usingSimpleLerp = false;
        private int dissolveRatioShaderId;
        private UnityEngine.MaterialPropertyBlock propertyBlock;
        /// <summary>
        /// Only this renderer, the first one found on this object or its children, is faded in
        /// Update.
        /// </summary>
        private SkinnedMeshRenderer skinnedMeshRenderer;
        private CapsuleCollider capsuleCollider;
        /// <summary>
        /// World-space points, measured in Start and again whenever CalculateTopAndBottomPosition
        /// is called.
        /// </summary>
        private Vector3 topPosition;
        private Vector3 bottomPosition;

        void Start()
        {
            capsuleCollider = GetComponent<CapsuleCollider>();
            skinnedMeshRenderer = GetComponentInChildren<SkinnedMeshRenderer>();
            dissolveRatioShaderId = UnityEngine.Shader.PropertyToID("_FadeRatio");
            propertyBlock = new MaterialPropertyBlock();
            if (skinnedMeshRenderer != null)
            {
                skinnedMeshRenderer.GetPropertyBlock(propertyBlock);
            }
            currentTime = 0;
            // The points are measured once here. If the object moves later, call
            // CalculateTopAndBottomPosition again before SetValueToShader.
            CalculateTopAndBottomPosition();
        }

        void OnEnable()
        {
            currentTime = 0;
        }

        public void CalculateTopAndBottomPosition()
        {
            if (capsuleCollider != null)
            {
                // The top comes from the collider's bounding box seen from y = 1000, and the
                // bottom from the capsule surface seen from y = -100. Example: a capsule spanning
                // y 0 to 2 gives a height of 2.
                topPosition = capsuleCollider.ClosestPointOnBounds(new Vector3(transform.position.x, 1000, transform.position.z));
                bottomPosition = capsuleCollider.ClosestPoint(new Vector3(transform.position.x, -100, transform.position.z));
            }
        }

        public void SetValueToShader()
        {
            // Without a capsule both points stay at zero, so the height is 0.
            float meshHeight = topPosition.y - bottomPosition.y;
            var sk = GetComponentInChildren<SkinnedMeshRenderer>();
            if (sk != null)
            {
                // Writes sharedMaterial, so every renderer using that material sees these values.
                sk.sharedMaterial.SetFloat("_MeshHeight", meshHeight);
                sk.sharedMaterial.SetVector("_LowVertex", bottomPosition);
                sk.sharedMaterial.SetVector("_HighVertex", topPosition);
            } 
            else
            {
                // The MeshRenderer is used only when no SkinnedMeshRenderer is found.
                MeshRenderer c= GetComponentInChildren<MeshRenderer>();
                if(c!=null)
                {
                    c.sharedMaterial.SetFloat("_MeshHeight", meshHeight);
                    c.sharedMaterial.SetVector("_LowVertex", bottomPosition);
                    c.sharedMaterial.SetVector("_HighVertex", topPosition);
                }
            }
        }

        public void ChangeToMeshFadeMat(Material fadeMat)
        {
            if (fadeMat == null)
            {
                return;
            }
            if (skinnedMeshRenderer == null)
            {
                return;
            }
            if (skinnedMeshRenderer != null)
            {
                // Reading sharedMaterial avoids creating a material instance before the swap.
                Material originalMaterial = skinnedMeshRenderer.sharedMaterial;
                UnityEngine.Texture mainTexture = null;
                if (originalMaterial != null)
                {
                    mainTexture = originalMaterial.GetTexture("_MainTex");
                }
                skinnedMeshRenderer.material = fadeMat;
                if (mainTexture != null)
                {
                    skinnedMeshRenderer.material.SetTexture("_MainTex", mainTexture);
                }
            }
        }

        void Update()
        {
            // The same cutoff as above, e.g. 300 s for the default 3 s.
            if (currentTime > totalTime * 100)
            {
                return;
            }
            currentTime += UnityEngine.Time.deltaTime;
            // Time still advances without a renderer, so the delay counts from Start or OnEnable.
            if (currentTime < delayTime || propertyBlock == null || skinnedMeshRenderer == null)
            {
                return;
            }
            float ratio = 0f;
            if (dissolveRatioCurve != null && !usingSimpleLerp)
            {
                ratio = dissolveRatioCurve.Evaluate((currentTime - delayTime) / totalTime);
            }
            else
            {
                ratio = UnityEngine.Mathf.Lerp(0, 1f, (currentTime - delayTime) / totalTime);
            }
            ratio *= dissolveRatioMultiply;
            // Example: elapsed 1.5 of 3 s gives t = 0.5 and _FadeRatio 0.5. Once t reaches 1, the
            // linear branch gives 0.
            propertyBlock.SetFloat(dissolveRatioShaderId, 1f - ratio);
            skinnedMeshRenderer.SetPropertyBlock(propertyBlock);
        }
    }
}
