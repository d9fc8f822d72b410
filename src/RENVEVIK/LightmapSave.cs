using UnityEngine;
using System.Collections.Generic;

namespace RENVEVIK
{
	/// <summary>
	/// Keeps the baked lightmaps of the renderers under it, so that LightmapLoad can put them back
	/// into LightmapSettings.lightmaps at an offset.
	/// </summary>
	[SLua.CustomLuaClass]
	public class LightmapSave : MonoBehaviour
	{
		public List<LightmapTextureData> textureData;
		public List<LightmapRendererData> rendererData;
		private int lightmapOffset;

		public void OnEnable()
		{
			ShowLightmap(lightmapOffset);
		}

		public void OnDisable()
		{
			Clear();
		}

		// Keeps the scene's lightmaps and every lightmapped renderer below, as baked
		public void Save()
		{
			textureData = new List<LightmapTextureData>();
			foreach (LightmapData data in LightmapSettings.lightmaps)
			{
				textureData.Add(new LightmapTextureData(data));
			}
			rendererData = new List<LightmapRendererData>();
			foreach (Renderer renderer in GetComponentsInChildren<Renderer>(true))
			{
				if (renderer.lightmapIndex >= 0)
				{
					rendererData.Add(new LightmapRendererData(renderer));
				}
			}
		}

		// offset is where this object's first texture sits in LightmapSettings.lightmaps
		public void ShowLightmap(int offset)
		{
			lightmapOffset = offset;
			if (rendererData == null)
				return;
			foreach (LightmapRendererData data in rendererData)
			{
				if (data.renderer != null)
				{
					data.renderer.lightmapIndex = data.lightmapIndex + offset;
					data.renderer.lightmapScaleOffset = data.lightmapScaleOffset;
				}
			}
		}

		// Takes the lightmaps off the renderers; the saved data stays
		public void Clear()
		{
			if (rendererData == null)
				return;
			foreach (LightmapRendererData data in rendererData)
			{
				if (data.renderer != null)
				{
					data.renderer.lightmapIndex = -1;
				}
			}
		}

		// Puts back the indexes as baked
		public void Revert()
		{
			ShowLightmap(0);
		}
	}
}
