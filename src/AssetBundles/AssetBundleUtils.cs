/*
 * Keeps one persistent Unity component that runs asset-bundle loading coroutines for Lua scripts
 * (it is marked for SLua) and for C# callers. Each public load method starts a coroutine on this
 * component. The coroutine asks AssetBundleManager for a load operation, runs that operation as a
 * nested coroutine until it finishes, and then passes the result to the caller's Lua function or
 * C# delegate. Callers reach the component through Instance, which creates it on first use and
 * caches it in a static field.
 */
using System;
using UnityEngine;
using System.Collections;
using SLua;

namespace AssetBundles
{
    /// <summary>
    /// 负责启动StartCoroutine
    /// </summary>
    [CustomLuaClass]
    public class AssetBundleUtils : MonoBehaviour
    {
        /// <summary>
        /// Cached component, set only by the Instance getter and shared by every caller.
        /// </summary>
        static AssetBundleUtils _Instance;
        /// <summary>
        /// 获取AssetBundleUtil实例
        /// </summary>
        public static AssetBundleUtils Instance
        {
            get
            {
                // Unity's overloaded null check also treats a destroyed component as null, so a
                // destroyed instance is replaced on the next access.
                if (_Instance == null)
                {
                    // An existing object with this name is reused, and a new component is added to
                    // it in either case.
                    GameObject obj = GameObject.Find("_AssetBundleUtils_");
                    if (obj == null)
                    {
                        obj = new GameObject("_AssetBundleUtils_");
                        // Only a newly created object is marked, so it survives scene loads and
                        // its running coroutines are not cut off when LoadLevelAsync replaces the
                        // scene.
                        DontDestroyOnLoad(obj);
                    }
                    _Instance = obj.AddComponent<AssetBundleUtils>();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// 卸载AssetBundle
        /// </summary>
        /// <param name="assetBundleName"></param>
        public static void UnloadAssetBundle(string assetBundleName)
        {
            // Static because it needs no coroutine, so it works without creating Instance.
            AssetBundleManager.UnloadAssetBundle(assetBundleName);
        }

        /// <summary>
        /// 异步加载Asset
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <param name="assetName"></param>
        /// <param name="func"></param>
        public void LoadAssetAsync(string assetBundleName, string assetName, LuaFunction func)
        {
            // The coroutine belongs to this component, so deactivating or destroying its
            // GameObject stops the load and the callback never runs.
            StartCoroutine(LoadAssetAsyncInternal(assetBundleName, assetName, func));
        }

        /// <summary>
        /// 异步加载Asset
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <param name="assetName"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        protected IEnumerator LoadAssetAsyncInternal(string assetBundleName, string assetName, LuaFunction func)
        {
            // Requesting the base Object type accepts any asset type, and the Lua side receives it
            // uncast.
            AssetBundleLoadAssetOperation request = AssetBundleManager.LoadAssetAsync(assetBundleName, assetName, typeof(UnityEngine.Object));
            // When no operation is returned, the coroutine ends quietly and func is never called,
            // so callers get no failure signal.
            if (request == null)
                yield break;
            // Execution resumes here only after the operation's own iteration has finished.
            yield return StartCoroutine(request);
            // Get the asset.
            UnityEngine.Object go = request.GetAsset<UnityEngine.Object>();
            if (func != null)
                func.call(go);
        }


        /// <summary>
        /// 异步加载Asset
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <param name="assetName"></param>
        /// <param name="loadedCallback"></param>
        public void LoadAssetAsyncCSharpCallback(string assetBundleName, string assetName, Action<UnityEngine.Object> loadedCallback)
        {
            // Same flow as LoadAssetAsync, but the result goes to a C# delegate instead of a Lua
            // function.
            StartCoroutine(LoadAssetAsyncInternalCSharpCallback(assetBundleName, assetName, loadedCallback));
        }

        /// <summary>
        /// 异步加载Asset
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <param name="assetName"></param>
        /// <param name="loadedCallback"></param>
        /// <returns></returns>
        protected IEnumerator LoadAssetAsyncInternalCSharpCallback(string assetBundleName, string assetName, Action<UnityEngine.Object> loadedCallback)
        {
            AssetBundleLoadAssetOperation request = AssetBundleManager.LoadAssetAsync(assetBundleName, assetName, typeof(UnityEngine.Object));
            // A null request ends the coroutine without invoking loadedCallback.
            if (request == null)
                yield break;
            yield return StartCoroutine(request);
            // Get the asset.
            UnityEngine.Object go = request.GetAsset<UnityEngine.Object>();
            if (loadedCallback != null)
                loadedCallback(go);
        }


        /// <summary>
        /// 判断是否已经设置了AB模拟
        /// </summary>
        /// <returns></returns>
        public bool IsSimulateAssetBundleInEditor()
        {
            // Returns false in every case.
            return false;
        }
        /// <summary>
        /// 异步加载场景，并在加载完成后执行回调（无LoadingBar）。
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <param name="levelName"></param>
        /// <param name="isAdditive"></param>
        /// <param name="func"></param>
        public void LoadLevelAsync(string assetBundleName, string levelName, bool isAdditive, LuaFunction func)
        {
            StartCoroutine(LoadLevelAsyncInternal(assetBundleName, levelName, isAdditive, func));
        }

        /// <summary>
        /// Scenes yield no asset, so func is called with no arguments once loading finishes, and it
        /// is not called at all if no operation is returned.
        /// </summary>
        protected IEnumerator LoadLevelAsyncInternal(string assetBundleName, string levelName, bool isAdditive, LuaFunction func)
        {
            AssetBundleLoadOperation request = AssetBundleManager.LoadLevelAsync(assetBundleName, levelName, isAdditive);
            if (request == null)
                yield break;
            yield return StartCoroutine(request);
            if (func != null)
                func.call();
        }
    }
}
