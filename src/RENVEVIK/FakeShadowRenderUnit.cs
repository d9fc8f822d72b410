/*
 * Holds one shadow material and the skinned mesh renderers under a GameObject. It replays those
 * renderers into a command buffer so they are drawn again with the shadow shader. AddFakeShadow
 * must succeed before RefreshCommandBuffer is called, because it fills _rendererList. The setters
 * store a value and push it to the material only once the material exists. DisposeUnit destroys
 * the material.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace RENVEVIK
{

	public class FakeShadowRenderUnit
	{
		protected static int LIGHT_PARAMS_KEY = Shader.PropertyToID("_Light");
		protected static int GROUND_HEIGHT_PARAMS_KEY = Shader.PropertyToID("_GroundHeight");
		protected static int ALPHA_PARAMS_KEY = Shader.PropertyToID("_Color");
		protected static int ORG_POSITION_KEY = Shader.PropertyToID("_OrgPosition");
		protected static string SHADER_NAME = "XS_Shadow/FakeShadowCast";
		protected static string SHADER_AB = "shader_xs_fakeshadowcast";
		protected static string SHADER_ASSET = "FakeShadowCast";
		/// <summary>
		/// Passed to IsUseSimulate to choose between finding the shader by name and loading it from
		/// a bundle.
		/// </summary>
		protected static string shaderExistProject = "ABScene";

		public GameObject go;
		protected SkinnedMeshRenderer[] _rendererList;
		protected Material _shadowMat;
		protected float _groundHeight;
		protected Vector3 _worldLightDir = Vector3.zero;
		protected float _alpha = 0.35f;

		/// <summary>
		/// Returns false without creating a material when the object has no skinned mesh renderers
		/// or no shader is found, though go is still assigned. Values set earlier through the
		/// setters are written into the new material, except alpha, which is reset to 0.35.
		/// </summary>
		public virtual bool AddFakeShadow(GameObject go)
		{
			this.go = go;
			var renderer = go.GetComponentsInChildren<SkinnedMeshRenderer>();
			if(renderer.Length<=0)
				return false;

			var shader = _tryToLoadShader();
			if(shader==null)
			{
				Debug.LogWarningFormat("shader not found:{0}",SHADER_NAME);
				return false;
			}

			_alpha = 0.35f;
			_rendererList = renderer;
			_shadowMat = new Material(shader);
			_shadowMat.SetVector(LIGHT_PARAMS_KEY,_worldLightDir);
			_shadowMat.SetFloat(GROUND_HEIGHT_PARAMS_KEY,_groundHeight);
			_shadowMat.SetColor(ALPHA_PARAMS_KEY,new Color(1,1,1, _alpha));
			// Lets subclasses write extra material parameters once the material exists.
			_setExtParams();

			return true;
		}

		protected virtual void _setExtParams()
		{
		}

		protected virtual Shader _tryToLoadShader()
		{
			Shader shader = null;
			if (LuaAssetBundleLoader.IsUseSimulate(shaderExistProject))
			{
				shader = Shader.Find(SHADER_NAME);
			}
			else
			{
				var s = LuaAssetBundleLoader.LoadSceneAsset(SHADER_AB,SHADER_ASSET);
				if(s!=null)
				{
					shader = (Shader)s;
				}
			}
			return shader;
		}

		public void SetWorldLightDirection(Vector3 worldLightDirection)
		{
			_worldLightDir = worldLightDirection;
			if(_shadowMat)
			{
				_shadowMat.SetVector(LIGHT_PARAMS_KEY,_worldLightDir);
			}
		}

		public void SetGroundHeight(float height)
		{
			_groundHeight = height;
			if(_shadowMat)
			{
				_shadowMat.SetFloat(GROUND_HEIGHT_PARAMS_KEY,_groundHeight);
			}
		}

		public void SetAlpha(float alpha)
		{
			_alpha = alpha;
			if(_shadowMat)
			{
				_shadowMat.SetColor(ALPHA_PARAMS_KEY,new Color(1,1,1, _alpha));
			}
		}

		/// <summary>
		/// Issues one DrawRenderer per submesh, skipping destroyed renderers and those with no
		/// mesh. For example, two renderers with 3 and 1 submeshes add 4 draws.
		/// </summary>
		public void RefreshCommandBuffer(CommandBuffer cb)
		{
			for(int i=0;i<_rendererList.Length;++i)
			{
				var renderer = _rendererList[i];
				if(renderer && renderer.sharedMesh)
				{
					for(int j=0;j<renderer.sharedMesh.subMeshCount;++j)
					{
						cb.DrawRenderer(_rendererList[i],_shadowMat,j);
					}
				}
			}
		}

		/// <summary>
		/// Safe to call more than once, because the field is nulled after destruction.
		/// </summary>
		public void DisposeUnit()
		{
			if(_shadowMat)
			{
				Object.Destroy(_shadowMat);
				_shadowMat = null;
			}
		}
	}

}
