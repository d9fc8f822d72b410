// Stand-in of the Unity engine for this project: Resources reads src/Resources; other assets are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		internal byte[] data = new byte[0];
		public TextAsset() { }
		public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text); }
		public string text { get { return new StreamReader(new MemoryStream(data), Encoding.UTF8).ReadToEnd(); } }
		public byte[] bytes { get { return data; } }
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)Activator.CreateInstance(typeof(T), true); }
	}

	public sealed class Resources
	{
		static readonly string[] textKinds = { ".txt", ".bytes", ".lua", ".json", ".xml", ".csv" };
		static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (loaded.TryGetValue((path, systemTypeInstance), out var o) && o) return o;
			if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
				foreach (var ext in textKinds)
				{
					var file = Path.Combine(EngineHost.AssetsPath, "Resources", path + ext);
					if (File.Exists(file)) { o = new TextAsset { data = File.ReadAllBytes(file), name = Path.GetFileName(path) }; break; }
				}
			if (o == null && systemTypeInstance != typeof(Object) && systemTypeInstance != typeof(TextAsset)) o = Blank(systemTypeInstance, Path.GetFileName(path));
			if (o != null) loaded[(path, systemTypeInstance)] = o;
			return o;
		}

		// A blank object of that type, outside the scene (for a GameObject: a prefab), standing for engine data that is not here.
		internal static Object Blank(Type type, string name)
		{
			if (type == typeof(GameObject)) return new GameObject(name, false);
			var o = (Object)New(type);
			if (o.id == 0) o.id = Object.NextId();
			o.name = name;
			return o;
		}

		// A new object by its parameterless constructor, or with no constructor run where it has none.
		internal static object New(Type type)
		{
			var ctor = type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type);
		}

		internal static void Reset() { loaded.Clear(); }
	}
}
