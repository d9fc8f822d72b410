// Stand-in of the Unity engine for this project: shaders (named placeholders), the one property name<->id map and the shader globals.
using System.Collections.Generic;

namespace UnityEngine
{
	// Property values by id, shared in form by Material, MaterialPropertyBlock and the shader globals.
	internal class PropertySheet
	{
		static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
		internal readonly Dictionary<int, object> values = new Dictionary<int, object>();

		internal static int Id(string name)
		{
			int id;
			if (!ids.TryGetValue(name, out id)) ids[name] = id = ids.Count + 1;
			return id;
		}

		internal void Set(int id, object value) { values[id] = value; }
		internal T Get<T>(int id) { object v; return values.TryGetValue(id, out v) && v is T ? (T)v : default(T); }
		internal void CopyFrom(PropertySheet other) { values.Clear(); foreach (var kv in other.values) values[kv.Key] = kv.Value; }

		internal static Vector4 Vec(Color c) { return new Vector4(c.r, c.g, c.b, c.a); }
		internal static Color Col(Vector4 v) { return new Color(v.x, v.y, v.z, v.w); }
	}

	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
		static readonly PropertySheet globals = new PropertySheet();
		static readonly HashSet<string> keywords = new HashSet<string>();

		static Shader()
		{
			EngineHost.OnReset += () => { found.Clear(); globals.values.Clear(); keywords.Clear(); globalMaximumLOD = int.MaxValue; };
		}

		public static int globalMaximumLOD { get; set; } = int.MaxValue;
		/// <summary>
		/// Always true in this stub, unlike Unity, where it tells whether the shader can run on the
		/// current graphics hardware.
		/// </summary>
		public bool isSupported { get { return true; } }

		// Engine data is not written here, so any name answers a placeholder shader of that name.
		public static Shader Find(string name)
		{
			Shader s;
			// In Unity a name with no shader behind it gives null. Here a placeholder is made and
			// kept, so the same name gives the same object until a reset clears the map.
			if (!found.TryGetValue(name, out s) || s == null) found[name] = s = new Shader { name = name };
			return s;
		}

		public static int PropertyToID(string name) { return PropertySheet.Id(name); }

		public static void SetGlobalFloat(string name, float value) { globals.Set(PropertyToID(name), value); }
		public static void SetGlobalVector(string name, Vector4 value) { globals.Set(PropertyToID(name), value); }
		public static void SetGlobalColor(string name, Color value) { globals.Set(PropertyToID(name), PropertySheet.Vec(value)); }
		public static void SetGlobalMatrix(string name, Matrix4x4 value) { globals.Set(PropertyToID(name), value); }
		public static void SetGlobalMatrixArray(string name, List<Matrix4x4> values) { globals.Set(PropertyToID(name), values.ToArray()); }
		public static void SetGlobalTexture(string name, Texture value) { globals.Set(PropertyToID(name), value); }

		public static float GetGlobalFloat(string name) { return globals.Get<float>(PropertyToID(name)); }
		public static Vector4 GetGlobalVector(string name) { return globals.Get<Vector4>(PropertyToID(name)); }
		public static Color GetGlobalColor(string name) { return PropertySheet.Col(GetGlobalVector(name)); }
		public static Matrix4x4 GetGlobalMatrix(string name) { return globals.Get<Matrix4x4>(PropertyToID(name)); }
		public static Matrix4x4[] GetGlobalMatrixArray(string name) { return globals.Get<Matrix4x4[]>(PropertyToID(name)); }

		public static void EnableKeyword(string keyword) { keywords.Add(keyword); }
		public static void DisableKeyword(string keyword) { keywords.Remove(keyword); }
		public static bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
	}
}
