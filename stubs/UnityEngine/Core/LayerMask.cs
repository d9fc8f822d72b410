// Stand-in of the Unity engine for this project: layer masks and layer names.
namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly string[] names = new string[32];
		int mask;

		public static implicit operator int(LayerMask mask) { return mask.mask; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { mask = intVal }; }

		public static int NameToLayer(string layerName) { return layerName == null ? -1 : System.Array.IndexOf(names, layerName); }
		// Stand-in only: the host names a user layer (8 to 31), as a project's tag settings do.
		public static void SetLayerName(int layer, string layerName) { names[layer] = layerName; }

		internal static void Reset()
		{
			System.Array.Clear(names, 0, names.Length);
			names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; names[5] = "UI";
		}
		static LayerMask() { Reset(); }
	}
}
