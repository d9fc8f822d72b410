// Stand-in of the Unity engine for this project: textures with their settings and pixel data, and render textures as described targets.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
	}

	public sealed class Texture2D : Texture
	{
		Color[] pixels;

		public TextureFormat format { get; private set; }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			this.format = format;
			pixels = new Color[width * height];
		}

		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		// Every format here holds 8 bits a channel, so the stored colors are rounded as the engine does.
		public void SetPixels(Color[] colors) { for (int i = 0; i < pixels.Length; i++) pixels[i] = (Color32)colors[i]; }
		public void Apply() { }
	}

	public sealed class RenderTexture : Texture
	{
		static readonly List<RenderTexture> pool = new List<RenderTexture>();
		bool created, temporaryFree;

		static RenderTexture() { EngineHost.OnReset += () => pool.Clear(); }

		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }
		public bool isPowerOfTwo { get; set; }

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			this.width = width;
			this.height = height;
			this.depth = depth;
			this.format = format;
		}

		public bool Create() { return created = true; }
		public bool IsCreated() { return created; }
		public void Release() { created = false; }
		public void DiscardContents() { }

		// A released temporary texture of the same description is handed out again, as the engine's pool does.
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
		{
			var rt = pool.Find(t => t.temporaryFree && t.width == width && t.height == height && t.depth == depthBuffer && t.format == format);
			if (rt == null) pool.Add(rt = new RenderTexture(width, height, depthBuffer, format));
			rt.temporaryFree = false;
			rt.Create();
			return rt;
		}
		public static void ReleaseTemporary(RenderTexture temp) { if (temp != null && pool.Contains(temp)) temp.temporaryFree = true; }
	}
}
