// Stand-in of the Unity engine for this project: Graphics and GL draw nothing; each call is recorded in Graphics.calls with what it was given.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
	// One recorded call: its name and the arguments it was given (arrays and property blocks as they were then).
	public sealed class RenderCall
	{
		public readonly string name;
		public readonly object[] args;
		public RenderCall(string name, object[] args) { this.name = name; this.args = args; }
		public override string ToString() { return name + "(" + string.Join(", ", args) + ")"; }
	}

	public static class Graphics
	{
		// Every Graphics, GL, Material.SetPass and Camera.Render call since the last EngineHost.Reset, in order.
		public static readonly List<RenderCall> calls = new List<RenderCall>();

		static Graphics() { EngineHost.OnReset += () => calls.Clear(); }

		internal static void Record(string name, params object[] args) { calls.Add(new RenderCall(name, args)); }
		internal static MaterialPropertyBlock Snapshot(MaterialPropertyBlock block)
		{
			if (block == null) return null;
			var copy = new MaterialPropertyBlock();
			copy.props.CopyFrom(block.props);
			return copy;
		}

		public static void Blit(Texture source, RenderTexture dest) { Record("Blit", source, dest); }
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { Record("Blit", source, dest, mat, pass); }
		public static void SetRenderTarget(RenderTexture rt) { Record("SetRenderTarget", rt); }
		public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { Record("DrawMeshNow", mesh, matrix); }
		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera = null, int submeshIndex = 0, MaterialPropertyBlock properties = null, bool castShadows = true, bool receiveShadows = true)
		{
			Record("DrawMesh", mesh, matrix, material, layer, camera, submeshIndex, Snapshot(properties), castShadows, receiveShadows);
		}
		public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, List<Matrix4x4> matrices, MaterialPropertyBlock properties = null)
		{
			Record("DrawMeshInstanced", mesh, submeshIndex, material, matrices.ToArray(), matrices.Count, Snapshot(properties));
		}
		public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, Matrix4x4[] matrices, int count, MaterialPropertyBlock properties, ShadowCastingMode castShadows, bool receiveShadows, int layer, Camera camera)
		{
			var drawn = new Matrix4x4[count];
			System.Array.Copy(matrices, drawn, count);
			Record("DrawMeshInstanced", mesh, submeshIndex, material, drawn, count, Snapshot(properties), castShadows, receiveShadows, layer, camera);
		}
	}

	public static class GL
	{
		static GL() { EngineHost.OnReset += () => invertCulling = false; }

		public static bool invertCulling { get; set; }

		public static void PushMatrix() { Graphics.Record("GL.PushMatrix"); }
		public static void PopMatrix() { Graphics.Record("GL.PopMatrix"); }
		public static void LoadProjectionMatrix(Matrix4x4 mat) { Graphics.Record("GL.LoadProjectionMatrix", mat); }
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { Graphics.Record("GL.Clear", clearDepth, clearColor, backgroundColor); }

		// The projection as the device takes it: unchanged on OpenGL-like devices; on the others depth runs
		// from 1 at the near plane to 0 at the far one, and y is flipped when drawing into a texture.
		public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture)
		{
			var d = SystemInfo.graphicsDeviceType;
			if (d == GraphicsDeviceType.OpenGLCore || d == GraphicsDeviceType.OpenGLES2 || d == GraphicsDeviceType.OpenGLES3 || d == GraphicsDeviceType.Null) return proj;
			for (int c = 0; c < 4; c++)
			{
				proj[2, c] = -0.5f * proj[2, c] + 0.5f * proj[3, c];
				if (renderIntoTexture) proj[1, c] = -proj[1, c];
			}
			return proj;
		}
	}
}
