using UnityEngine;
using System;
using SLua;
namespace RENVEVIK {
	[CustomLuaClass]
	public class AssetLoader {

        public static UnityEngine.Object LoadAssetAsync(string assetBundleName, string assetName) 
        {
            return null;
        }

        public static UnityEngine.Object LoadAssetAsync(string assetBundleName, string assetName, Type type)
        {
            return null;
        }

        public static bool IsAssetExists(string assetBundleName, string assetName)
        {
            return false;
        }

        public static AsyncOperation LoadSceneAsync(string assetBundleName, string assetName, bool isAdditive) 
        {
            return null;
        }
    }
}
