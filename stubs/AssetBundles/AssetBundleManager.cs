// Stand-in of the asset-bundle manager that AssetBundleUtils drives: a bundle is the engine stand-in's one that the
// host registers for its file under StreamingAssets; an asset or a scene from it loads on the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace AssetBundles
{
	// Runs in a coroutine until the engine request under it is done.
	public class AssetBundleLoadOperation : IEnumerator
	{
		protected readonly AsyncOperation request;
		internal AssetBundleLoadOperation(AsyncOperation request) { this.request = request; }
		public object Current { get { return null; } }
		public bool MoveNext() { return !request.isDone; }
		public void Reset() { }
	}

	public class AssetBundleLoadAssetOperation : AssetBundleLoadOperation
	{
		internal AssetBundleLoadAssetOperation(AssetBundleRequest request) : base(request) { }
		public T GetAsset<T>() where T : UnityEngine.Object { return ((AssetBundleRequest)request).asset as T; }
	}

	public static class AssetBundleManager
	{
		static readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

		static AssetBundleManager() { EngineHost.OnReset += bundles.Clear; }

		// The bundle of that name, loaded once; null when there is none.
		public static AssetBundle LoadAssetBundle(string assetBundleName)
		{
			AssetBundle bundle;
			if (bundles.TryGetValue(assetBundleName, out bundle)) return bundle;
			bundle = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, assetBundleName));
			if (bundle == null) Debug.LogError("There is no asset bundle " + assetBundleName);
			else bundles[assetBundleName] = bundle;
			return bundle;
		}

		public static void UnloadAssetBundle(string assetBundleName)
		{
			AssetBundle bundle;
			if (!bundles.TryGetValue(assetBundleName, out bundle)) return;
			bundle.Unload(false);
			bundles.Remove(assetBundleName);
		}

		public static AssetBundleLoadAssetOperation LoadAssetAsync(string assetBundleName, string assetName, Type type)
		{
			AssetBundle bundle = LoadAssetBundle(assetBundleName);
			return bundle == null ? null : new AssetBundleLoadAssetOperation(bundle.LoadAssetAsync(assetName, type));
		}

		public static AssetBundleLoadOperation LoadLevelAsync(string assetBundleName, string levelName, bool isAdditive)
		{
			if (LoadAssetBundle(assetBundleName) == null) return null;
			return new AssetBundleLoadOperation(SceneManager.LoadSceneAsync(levelName, isAdditive ? LoadSceneMode.Additive : LoadSceneMode.Single));
		}
	}
}
