/*
 * Calls into the Lua table "pkgLoaderMgr" of the running LuaSvr to load scene assets and to ask
 * whether a directory uses simulation. Init looks up the table and caches its "loadSceneAsset" and
 * "isUseSimulate" functions by name. Both public calls run Init lazily while the cache is empty
 * and retry it on each call until it succeeds. On any missing piece, LoadSceneAsset returns null
 * and IsUseSimulate returns true.
 */
using SLua;
using System;
using System.Collections.Generic;
using UnityEngine;
using zys;

namespace RENVEVIK
{
    public static class LuaAssetBundleLoader
    {
        /// <summary>
        /// Cached table from the last successful Init; it is not refreshed while both it and the
        /// function dictionary are set.
        /// </summary>
        public static LuaTable loaderLuaTable;

        //获取资源加载lua函数
        public static Dictionary<string, LuaFunction> loaderLuaFunctions;

        /// <summary>
        /// These names can be changed before Init; an empty table name makes Init return false.
        /// </summary>
        public static string loaderLuaTableName = "pkgLoaderMgr";

        public static string loadSceneAssetLuaFunctionName = "loadSceneAsset";

        public static string isUseSimulateFunctionName = "isUseSimulate";

        //初始化，在lua虚拟机加载pkgLoaderMgr后调用
        public static bool Init()
        {
            if (LuaSvr.Instance == null || LuaSvr.Instance.luaState == null ||	string.IsNullOrEmpty(loaderLuaTableName))
            {
                return false;
            }
            // A zero raw pointer means the Lua state is not usable, so no lookup is attempted.
            if(LuaSvr.Instance.luaState.rawL==IntPtr.Zero) {
                return false;
            }
            loaderLuaTable = LuaSvr.Instance.luaState.getTable(loaderLuaTableName);
            if (loaderLuaTable == null)
            {
                Debug.LogError("LuaAssetBundleLoader.Init can not find lua table:"+loaderLuaTableName);
                return false;
            }
            // Recreated on each Init; a function missing from the table is simply absent, and Init
            // still returns true.
            loaderLuaFunctions = new Dictionary<string, LuaFunction>();
            object luaFun = loaderLuaTable[loadSceneAssetLuaFunctionName];
            if (luaFun != null && luaFun is LuaFunction)
            {
                loaderLuaFunctions.Add(loadSceneAssetLuaFunctionName, (LuaFunction)luaFun);
            }

            luaFun = loaderLuaTable[isUseSimulateFunctionName];
            if (luaFun != null && luaFun is LuaFunction)
            {
                loaderLuaFunctions.Add(isUseSimulateFunctionName, (LuaFunction)luaFun);
            }
            return true;
        }

        //从lua里面加载资源
        public static object LoadSceneAsset(string assetBundleName, string assetName)
        {
            if (LuaSvr.Instance == null || LuaSvr.Instance.luaState == null ||LuaSvr.Instance.luaState.rawL== IntPtr.Zero)
            {
                return null;
            }
            if (loaderLuaTable == null || loaderLuaFunctions == null)
            {
                if (!Init() || loaderLuaFunctions == null)
                {
                    return null;
                }
            }

            LuaFunction fun = null;
            // If the table exists but lacks the function, this gives null and the call returns
            // null.
            loaderLuaFunctions.TryGetValue(loadSceneAssetLuaFunctionName, out fun);

            if (null == fun)
            {
                return null;
            }
            // Returns whatever the Lua function returns, converted by SLua.
            return fun.call(assetBundleName, assetName);
        }

        public static bool IsUseSimulate(string dirName)
        {
            if (LuaSvr.Instance == null || LuaSvr.Instance.luaState == null) //此处补充LuaSvr.Instance.luaState.rawL==IntPtr.Zero，避免在执行退出的同时读到释放了的指针
            {
                return true;
            }
            if (LuaSvr.Instance.luaState.rawL == IntPtr.Zero)
            {
                return true;
            }
            if (loaderLuaTable == null || loaderLuaFunctions == null)
            {
                // A failed Init is tried again on the next call, since nothing is cached.
                if (!Init() || loaderLuaFunctions == null)
                {
                    return true;
                }
            }

            LuaFunction fun = null;
            loaderLuaFunctions.TryGetValue(isUseSimulateFunctionName, out fun);

            if (null == fun)
            {
                return true;
            }
            // Only the cast is guarded: a nil or non-boolean result falls back to true, while an
            // error raised by the call itself is not caught here.
            object result = fun.call(dirName);
            try
            {
                return (bool)result;
            }
            catch (Exception)
            {
                return true;
            }
        }
    }
}
