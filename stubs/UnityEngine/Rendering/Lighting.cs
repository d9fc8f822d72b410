// Stand-in of the Unity engine for this project: lights, lightmaps and the render and quality settings, holding the values set.

namespace UnityEngine
{
	public sealed class Light : Behaviour { }

	public sealed class LightmapData
	{
		public Texture2D lightmapColor { get; set; }
		public Texture2D lightmapDir { get; set; }
		public Texture2D shadowMask { get; set; }
	}

	public static class LightmapSettings
	{
		static LightmapData[] maps = new LightmapData[0];
		static LightmapSettings() { EngineHost.OnReset += () => maps = new LightmapData[0]; }

		// Set and read as a whole array; null leaves none.
		public static LightmapData[] lightmaps { get { return (LightmapData[])maps.Clone(); } set { maps = value != null ? (LightmapData[])value.Clone() : new LightmapData[0]; } }
	}

	public static class RenderSettings
	{
		static RenderSettings() { EngineHost.OnReset += () => sun = null; }
		public static Light sun { get; set; }
	}

	public static class QualitySettings
	{
		static QualitySettings() { EngineHost.OnReset += () => { shadows = ShadowQuality.All; shadowCascades = 1; }; }
		public static ShadowQuality shadows { get; set; } = ShadowQuality.All;
		public static int shadowCascades { get; set; } = 1;
	}
}
