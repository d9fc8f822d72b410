/*
 * Holds scene lighting, fog, snow, shadow and small-map settings, and in Awake copies most of them
 * into global shader properties and toggles the snow keyword. Awake first replaces a still-white
 * gradient fog colour with the height fog colour, then calls UpdateValue. UpdateValue does not
 * send the fog and fog-of-war toggles, the editor flag, the shadow vectors or the small-map data.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using System;
using SLua;

namespace RENVEVIK
{
	[ExecuteInEditMode]
	[CustomLuaClass]
	public class SceneConfigData : MonoBehaviour
	{
		/// <summary>
		/// A serializable bundle of a small-map camera centre and size, a world-to-screen and
		/// screen-to-world matrix pair, and a cut size; two copies are kept below.
		/// </summary>
		[System.Serializable]
		[CustomLuaClass]
		public struct SmallMapData
		{
			public Vector3 smallMapCameraCenter;
			public float smallMapCameraSize;
			public Matrix4x4 smallMapWorldToScreenMatrix;
			public Matrix4x4 smallMapScreenToWorldMatrix;
			public Vector2 smallMapCutSize;
		}

		// 角色场景光过亮,因此整体压暗,但角色单独调用此属性
		public Color battleRoleAmbient;
		public float battleRoleRealTimeValue = 1f;
		public float battleRoleBakedValue = 1f;

		public Color heightFogColor = new Color(1f, 1f, 1f, 1f);
		/// <summary>
		/// Range only bounds the inspector slider; values set from script are not clamped.
		/// </summary>
		[Range(-20, 100)]
		public float heightFogBasis;
		[Range(0.01f, 100)]
		public float heightFogHeight;
		[Range(0, 10)]
		public float heightFogDensity;
		public Color heightGradientFogColor = new Color(1f, 1f, 1f, 1f);
		public Color inverseHeightFogColor = new Color(1f, 1f, 1f, 1f);

		[Range(-20, 100)]
		public float inverseHeightFogHeight = 100;
		[Range(0, 10)]
		public float inverseHeightFogDensity;
		public bool noUpdate4Editor;

		public Color fogOfWarColor = new Color(0f, 0f, 0f, 1f);
		public Color globalColor = new Color(1f, 1f, 1f, 1f);
		public Color sceneCharacterColor = Color.white;
		public Color sceneBuildingColor = Color.white;

		public bool isOpenHeightFog = true;
		public bool isOpenFow = true;


		public Vector3 shadowDirection = Vector3.zero;
		public Vector3 shadowOffset = new Vector3(0, 2.39f, -1.6f);

		public bool sceneSnowMaterialEffect;
		public Color sceneSnowColor = Color.white;
		[Range(-1f, 1f)]
		public float sceneSnowIntensity = 1;

		//小地图信息
		public Vector2 smallMapCutWindowSize;
		public SmallMapData smallMapData_scene;
		public SmallMapData smallMapData_nav;

		/// <summary>
		/// UpdateValue is called only from Awake here, so inspector changes made afterwards reach
		/// the shaders only when Awake runs again.
		/// </summary>
		void UpdateValue()
		{
			Shader.SetGlobalColor("_BattleRoleAmbient", battleRoleAmbient);
			Shader.SetGlobalFloat("_BattleRoleRealTimeValue", battleRoleRealTimeValue);
			Shader.SetGlobalFloat("_BattleRoleBakedValue", battleRoleBakedValue);


			// 高度雾属性设置
			Shader.SetGlobalColor("_XS_FogColor", heightFogColor);
			Shader.SetGlobalFloat("_XS_FogBasis", heightFogBasis);
			Shader.SetGlobalFloat("_XS_FogHeight", heightFogHeight);
			Shader.SetGlobalFloat("_XS_FogDensity", heightFogDensity);
			// 高度雾渐变属性设置
			Shader.SetGlobalColor("_XS_FogGradientColor", heightGradientFogColor);
			// 反高度雾属性设置
			Shader.SetGlobalColor("_XS_FogInverseHeightColor", inverseHeightFogColor);
			Shader.SetGlobalFloat("_XS_FogInverseHeight", inverseHeightFogHeight);
			Shader.SetGlobalFloat("_XS_FogInverseHeightDensity", inverseHeightFogDensity);

			// 全局偏色参数
			Shader.SetGlobalColor("_GlobalBlendColor", new Color(0f, 0f, 0f, 0f));
			// These values and the blend colour above are fixed constants, not taken from any
			// field.
			Shader.SetGlobalFloat("_GlobalRealTimeValue", 1f);
			Shader.SetGlobalFloat("_GlobalBakedValue", 1f);
			Shader.SetGlobalFloat("_GlobalBlendValue", 0f);

			Shader.SetGlobalColor("_XS_FogOfWarColor", fogOfWarColor);
			Shader.SetGlobalColor("_GlobalColor", globalColor);

			Shader.SetGlobalColor("_SceneCharacterColor", sceneCharacterColor);
			Shader.SetGlobalColor("_SceneBuildingColor", sceneBuildingColor);

			Shader.SetGlobalColor("_SceneSnowColor", sceneSnowColor);
			Shader.SetGlobalFloat("_SceneSnowIntensity", sceneSnowIntensity);
			// The keyword is always set one way or the other, so a scene without snow turns it off
			// after one that had it.
			if (sceneSnowMaterialEffect)
			{
				Shader.EnableKeyword("_XS_SCENE_SNOW_ON");
			}
			else
			{
				Shader.DisableKeyword("_XS_SCENE_SNOW_ON");
			}
		}

		void Awake()
		{
			// With both colours at their white defaults nothing changes. A grey heightFogColor
			// with an untouched white gradient makes the gradient grey too.
			if (heightGradientFogColor == Color.white)
			{
				heightGradientFogColor = heightFogColor;
			}

			UpdateValue();
		}
	}
}
