// Stand-in of the Unity engine for this project: a command buffer that records each command in its calls list.
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
	public class CommandBuffer
	{
		// The commands since the last Clear, in order.
		public readonly List<RenderCall> calls = new List<RenderCall>();

		public string name { get; set; } = "";

		public void Clear() { calls.Clear(); }
		public void DrawRenderer(Renderer renderer, Material material, int submeshIndex = 0, int shaderPass = -1)
		{
			calls.Add(new RenderCall("DrawRenderer", new object[] { renderer, material, submeshIndex, shaderPass }));
		}
	}
}
