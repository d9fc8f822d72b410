/*
 * Lua-exposed helpers that load a bundle through AssetBundleManager, then read an asset from it or
 * start loading a scene by name. Each returns null when the bundle cannot be loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using SLua;
using AssetBundles;
namespace RENVEVIK {
	[CustomLuaClass]
	public class AssetLoader {

        public static UnityEngine.Object LoadAssetAsync(string assetBundleName, string assetName) 
        {
            return LoadAssetAsync(assetBundleName, assetName, typeof(UnityEngine.Object));
        }

        /// <summary>
        /// The asset is read synchronously with AssetBundle.LoadAsset. Null comes back if either
        /// the bundle or the asset is missing.
        /// </summary>
        public static UnityEngine.Object LoadAssetAsync(string assetBundleName, string assetName, Type type)
        {
            AssetBundle bundle = AssetBundleManager.LoadAssetBundle(assetBundleName);
            return bundle == null ? null : bundle.LoadAsset(assetName, type);
        }

        /// <summary>
        /// Checks by actually loading the asset, so the check costs a full load.
        /// </summary>
        public static bool IsAssetExists(string assetBundleName, string assetName)
        {
            return LoadAssetAsync(assetBundleName, assetName) != null;
        }

        public static AsyncOperation LoadSceneAsync(string assetBundleName, string assetName, bool isAdditive) 
        {
            if (AssetBundleManager.LoadAssetBundle(assetBundleName) == null)
            {
                return null;
            }
            return SceneManager.LoadSceneAsync(assetName, isAdditive ? LoadSceneMode.Additive : LoadSceneMode.Single);
        }
    }
}
