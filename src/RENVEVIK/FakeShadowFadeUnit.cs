/*
 * A shadow render unit that uses a fade shader and adds two float parameters, the fade base height
 * and the fade total height, to the shared light, ground and alpha settings.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace RENVEVIK
{
	public class FakeShadowFadeUnit : FakeShadowRenderUnit
	{
		protected static string FADE_SHADER_NAME = "XS_Shadow/FakeShadowCast_Fade";
		protected static string FADE_SHADER_ASSET = "FakeShadowCast_Fade";
		protected static string FADE_SHADER_AB = "shader_fakeshadowcast_fade";
		protected static int BASE_HEIGHT_KEY = Shader.PropertyToID("_FadeBaseHeight");
		protected static int TOTAL_HEIGHT_KEY = Shader.PropertyToID("_FadeTotalHeight");

		protected float _fadeBaseHeight;
		/// <summary>
		/// Defaults to 2, matching FakeShadowFadeBehaviour's fadeTotalHeight.
		/// </summary>
		protected float _fadeTotalHeight = 2;

		/// <summary>
		/// Values set before a material exists are only stored; _setExtParams writes them when
		/// AddFakeShadow creates the material.
		/// </summary>
		public void SetFadeBaseHeight(float value)
		{
			_fadeBaseHeight = value;
			if(_shadowMat)
			{
				_shadowMat.SetFloat(BASE_HEIGHT_KEY,_fadeBaseHeight);
			}
		}

		public void SetFadeTotalHeight(float value)
		{
			_fadeTotalHeight = value;
			if(_shadowMat)
			{
				_shadowMat.SetFloat(TOTAL_HEIGHT_KEY,_fadeTotalHeight);
			}
		}

		/// <summary>
		/// Called by the base AddFakeShadow right after the material is created, so _shadowMat is
		/// not null here.
		/// </summary>
		protected override void _setExtParams()
		{
			_shadowMat.SetFloat(BASE_HEIGHT_KEY,_fadeBaseHeight);
			_shadowMat.SetFloat(TOTAL_HEIGHT_KEY,_fadeTotalHeight);
		}

		/// <summary>
		/// Loads the shader the same way as the base class, but with the fade shader's name, bundle
		/// and asset.
		/// </summary>
		protected override Shader _tryToLoadShader()
		{
			Shader shader = null;
			if (LuaAssetBundleLoader.IsUseSimulate(shaderExistProject))
			{
				shader = Shader.Find(FADE_SHADER_NAME);
			}
			else
			{
				var s = LuaAssetBundleLoader.LoadSceneAsset(FADE_SHADER_AB,FADE_SHADER_ASSET);
				if(s!=null)
				{
					shader = (Shader)s;
				}
			}
			return shader;
		}
	}

}
