/*
 * Drives the shader float _DissolveRatio over time, either on a particle renderer on this object
 * or on the mesh renderers beneath it. Start picks the mode. When both a ParticleSystem and its
 * renderer are present, timing comes from the particle's lifetime and delay, and the value is
 * written through a MaterialPropertyBlock. Otherwise child SkinnedMeshRenderers and MeshRenderers
 * are gathered, and their per-renderer materials are set directly. ChangeToDissolutionMat swaps in
 * a dissolve material while carrying over _MainTex. Update then writes a curve or a linear value
 * each frame, scaled by dissolveRatioMultiply.
 */
using System.Collections.Generic;
using UnityEngine;
using SLua;
namespace RENVEVIK
{
[CustomLuaClass]
public class DissolutionShaderController : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Sampled at normalized time, (currentTime - delayTime) / totalTime, so it runs from 0 to 1
    /// over totalTime seconds after the delay.
    /// </summary>
    public AnimationCurve dissolveRatioCurve = new AnimationCurve();
    public float dissolveRatioMultiply = 1f;
    public float totalTime = 2f;
    /// <summary>
    /// Not saved with the scene or prefab; Start sets it back to 0.
    /// </summary>
    [System.NonSerialized]
    public float currentTime;
    public float delayTime;
    //【备注】使用简单的lerp插值，不考虑曲线
    public bool usingSimpleLerp = false;
    private ParticleSystem particle;
    private ParticleSystemRenderer particleRenderer;
    private int dissolveRatioShaderId;
    private MaterialPropertyBlock propertyBlock;
    private const string dissolveRatioParameterName = "_DissolveRatio";
    private List<SkinnedMeshRenderer> skinnedMeshRenderers = new List<SkinnedMeshRenderer>();
    private List<MeshRenderer> meshRenderers = new List<MeshRenderer>();
    void Start()
    {
        particleRenderer = this.GetComponent<ParticleSystemRenderer>();
        particle = this.GetComponent<ParticleSystem>();
        // The ID is cached once so the per-frame property block write avoids a string lookup.
        dissolveRatioShaderId = UnityEngine.Shader.PropertyToID(dissolveRatioParameterName);
        propertyBlock = new MaterialPropertyBlock();
        if (particleRenderer!=null&&particle!=null)
        {
            // Copies the renderer's existing overrides into the block first, so the later
            // SetPropertyBlock keeps them.
            particleRenderer.GetPropertyBlock(propertyBlock);
            // constantMax takes the upper bound of a ranged lifetime. Example: lifetime 1.5 and
            // delay 0.5 make the ratio start at 0.5 s and reach full at 2.0 s.
            totalTime = particle.main.startLifetime.constantMax;
            delayTime = particle.main.startDelay.constantMax;
        }
        else
        {
            if (skinnedMeshRenderers == null)
            {
                skinnedMeshRenderers = new List<SkinnedMeshRenderer>();
            }
            // In particle mode these lists stay empty, so Update's mesh loops do nothing.
            this.GetComponentsInChildren<SkinnedMeshRenderer>(skinnedMeshRenderers);
            this.GetComponentsInChildren<MeshRenderer>(meshRenderers);
        }
        currentTime = 0;
    }
    public void ChangeToDissolutionMat(Material dissolutionMat)
    {
        if(dissolutionMat==null)
        {
            return;
        }
        if( skinnedMeshRenderers==null&&particleRenderer==null&&meshRenderers==null)
        {
            return;
        }
        if(particleRenderer!=null)
        {
            // The texture is read before the swap because afterwards the renderer no longer holds
            // the old material.
            Material originalMaterial = particleRenderer.material;
            UnityEngine.Texture mainTexture = null;
            if(originalMaterial!=null)
            {
                mainTexture = originalMaterial.GetTexture("_MainTex");
            }
            particleRenderer.material = dissolutionMat;
            if(originalMaterial!=null)
            {
                // This branch re-applies _MainTex whenever an old material existed, even with a
                // null texture; the skinned branch below only does so when the texture is
                // non-null.
                particleRenderer.material.SetTexture("_MainTex", mainTexture);
            }            
        }
        else if (skinnedMeshRenderers != null && skinnedMeshRenderers.Count > 0)
        {
            foreach(SkinnedMeshRenderer render in skinnedMeshRenderers)
            {
                Material originalMaterial = render.material;
                UnityEngine.Texture mainTexture = null;
                if (originalMaterial != null)
                {
                    mainTexture = originalMaterial.GetTexture("_MainTex");
                }
                render.material = dissolutionMat;
                if (mainTexture != null)
                {
                    render.material.SetTexture("_MainTex", mainTexture);
                }
            }
        }
    }

    public void SetDissolveRatioCurve(AnimationCurve curve)
    {
        dissolveRatioCurve = curve;
    }

    void Update()
    {
        // Updates stop once time passes 100 × totalTime, e.g. 200 s for the default 2 s.
        if(currentTime>totalTime*100)
        {
            return;
        }
        currentTime += UnityEngine.Time.deltaTime;
        // During the delay nothing is written, so the shader keeps whatever value it already had.
        if (currentTime < delayTime)
        {
            return;
        }
        float ratio=0f;
        if (dissolveRatioCurve != null&&!usingSimpleLerp)
        {
            // Example: currentTime 1.5, delay 0.5, total 2 gives t = 0.5. Lerp clamps t to [0, 1],
            // so the linear branch holds at 1 after the end.
            ratio = dissolveRatioCurve.Evaluate((currentTime - delayTime) / totalTime);
        }
        else
        {
            ratio = UnityEngine.Mathf.Lerp(0, 1f, (currentTime-delayTime) / totalTime);
        }
        // The multiplier is applied after evaluation, so it can push the ratio above 1.
        ratio *= dissolveRatioMultiply;
        if(particleRenderer!=null&& propertyBlock != null)
        { 
            propertyBlock.SetFloat(dissolveRatioShaderId, ratio);
            particleRenderer.SetPropertyBlock(propertyBlock);            
        }
        else if (skinnedMeshRenderers != null && skinnedMeshRenderers.Count>0)
        {
            foreach(SkinnedMeshRenderer render in skinnedMeshRenderers)
            {
                if (render.material != null)
                {
                    render.material.SetFloat(dissolveRatioParameterName,ratio);
                }
            }
        }
        // This sits outside the if/else, so in mesh mode skinned and plain meshes both receive the
        // ratio.
        if(meshRenderers!=null&&meshRenderers.Count>0)
        {
            foreach (MeshRenderer render in meshRenderers)
            {
                if (render.material != null)
                {
                    render.material.SetFloat(dissolveRatioParameterName, ratio);
                }
            }
        }
    }
}
}
