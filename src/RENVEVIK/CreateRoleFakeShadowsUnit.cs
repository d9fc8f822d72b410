/*
 * A shadow render unit that loads its own shader and also passes the object's world position at
 * registration time to the material as _OrgPosition.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace RENVEVIK
{
	public class CreateRoleFakeShadowsUnit : FakeShadowRenderUnit
	{
		protected static string CREATE_ROLE_SHADER_NAME = "XS_Shadow/CreateRoleFakeShadowCast";
		protected static string CREATE_ROLE_SHADER_ASSET = "CreateRoleFakeShadowCast";
		protected static string CREATE_ROLE_SHADER_AB = "shader_createrolefakeshadowcast";

		/// <summary>
		/// Unlike the base version, this does not call _setExtParams, and _OrgPosition is written
		/// only once, so later movement of the object is not passed to the shader. It returns
		/// false, with no material made, when there are no skinned mesh renderers or the shader
		/// cannot be loaded.
		/// </summary>
		public override bool AddFakeShadow(GameObject go)
		{
			this.go = go;
			var renderer = go.GetComponentsInChildren<SkinnedMeshRenderer>();
			if(renderer.Length<=0)
				return false;

			var shader = _tryToLoadCreateRoleShader();
			if(shader==null)
			{
				Debug.LogWarningFormat("shader not found:{0}",CREATE_ROLE_SHADER_NAME);
				return false;
			}

			_alpha = 0.35f;
			_rendererList = renderer;
			_shadowMat = new Material(shader);
			_shadowMat.SetVector(LIGHT_PARAMS_KEY,_worldLightDir);
			_shadowMat.SetFloat(GROUND_HEIGHT_PARAMS_KEY,_groundHeight);
			_shadowMat.SetVector(ORG_POSITION_KEY,go.transform.position);
			_shadowMat.SetColor(ALPHA_PARAMS_KEY,new Color(1,1,1, _alpha));
			
			return true;
		}

		protected Shader _tryToLoadCreateRoleShader()
		{
			Shader shader = null;
			// In simulate mode the shader is found by name; otherwise it is loaded from its asset
			// bundle and cast, and a null load yields null.
			if (LuaAssetBundleLoader.IsUseSimulate(shaderExistProject))
			{
				shader = Shader.Find(CREATE_ROLE_SHADER_NAME);
			}
			else
			{
				var s = LuaAssetBundleLoader.LoadSceneAsset(CREATE_ROLE_SHADER_AB,CREATE_ROLE_SHADER_ASSET);
				if(s!=null)
				{
					shader = (Shader)s;
				}
			}
			return shader;
		}
	}

}
