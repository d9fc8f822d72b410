// Stand-in of the Unity engine for this project: AssetBundle holding the named objects that a host registers for a file path; no bundle file is read.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		static readonly Dictionary<string, AssetBundle> files = new Dictionary<string, AssetBundle>();
		readonly List<Object> assets = new List<Object>();
		bool loaded;

		static AssetBundle() { EngineHost.OnReset += () => files.Clear(); }

		// Stand-in only: the bundle that loading the file at path gives, holding the objects under their names.
		public static AssetBundle Register(string path, params Object[] assets)
		{
			var b = new AssetBundle { name = Path.GetFileName(path) };
			b.assets.AddRange(assets);
			files[path] = b;
			return b;
		}

		// Null for a path with no bundle, or whose bundle is loaded already.
		public static AssetBundle LoadFromFile(string path)
		{
			AssetBundle b;
			if (!files.TryGetValue(path, out b) || b.loaded) return null;
			b.loaded = true;
			return b;
		}

		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
		public Object LoadAsset(string name, Type type)
		{
			return assets.Find(a => a != null && type.IsInstanceOfType(a) && string.Equals(a.name, name, StringComparison.OrdinalIgnoreCase));
		}

		public AssetBundleRequest LoadAssetAsync(string name, Type type)
		{
			var r = new AssetBundleRequest();
			r.onDone = () => r.asset = LoadAsset(name, type);
			return r;
		}

		// With unloadAllLoadedObjects the objects taken from the bundle are destroyed too.
		public void Unload(bool unloadAllLoadedObjects)
		{
			loaded = false;
			if (unloadAllLoadedObjects) foreach (var a in assets) DestroyImmediate(a);
		}
	}

	public class AssetBundleCreateRequest : AsyncOperation { }

	public class AssetBundleRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}
}
