/*
 * Exposes AssetBundles.AssetBundleUtils to Lua scripts through SLua. Each static wrapper reads its
 * self object and arguments off the Lua stack, forwards the call to the C# instance or type, and
 * pushes a leading true plus any result back. reg builds the Lua type table from the cached
 * delegates and ties it to MonoBehaviour as the base type. An exception thrown while reading
 * arguments or running the call is caught in the wrapper, and the value of error is returned in
 * its place.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using SLua;
[Preserve]
public class Lua_AssetBundles_AssetBundleUtils : LuaObject {
    /// <summary>
    /// Each wrapper delegate is created once and kept in a static field, so the same instance that
    /// reg hands to the Lua side stays reachable for as long as the class is loaded.
    /// </summary>
    static LuaCSFunction _LoadAssetAsync = new LuaCSFunction(LoadAssetAsync);
    static LuaCSFunction _LoadAssetAsyncCSharpCallback = new LuaCSFunction(LoadAssetAsyncCSharpCallback);
    static LuaCSFunction _IsSimulateAssetBundleInEditor = new LuaCSFunction(IsSimulateAssetBundleInEditor);
    static LuaCSFunction _LoadLevelAsync = new LuaCSFunction(LoadLevelAsync);
    static LuaCSFunction _UnloadAssetBundle_s = new LuaCSFunction(UnloadAssetBundle_s);
    static LuaCSFunction _get_Instance = new LuaCSFunction(get_Instance);
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int LoadAssetAsync(IntPtr l) {
        try {
            AssetBundles.AssetBundleUtils self = (AssetBundles.AssetBundleUtils)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            LuaFunction a3;
            checkType(l,4,out a3);
            self.LoadAssetAsync(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int LoadAssetAsyncCSharpCallback(IntPtr l) {
        try {
            AssetBundles.AssetBundleUtils self = (AssetBundles.AssetBundleUtils)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.Action<UnityEngine.Object> a3;
            // Unlike LoadAssetAsync, the Lua value in slot 4 is converted into a C#
            // Action<UnityEngine.Object> delegate rather than kept as a LuaFunction.
            LuaDelegation.checkDelegate(l,4,out a3);
            self.LoadAssetAsyncCSharpCallback(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int IsSimulateAssetBundleInEditor(IntPtr l) {
        try {
            AssetBundles.AssetBundleUtils self = (AssetBundles.AssetBundleUtils)checkSelf(l);
            var ret = self.IsSimulateAssetBundleInEditor();
            pushValue(l,true);
            // The bool result follows the leading true, which is why the wrapper returns 2 instead
            // of 1.
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int LoadLevelAsync(IntPtr l) {
        try {
            AssetBundles.AssetBundleUtils self = (AssetBundles.AssetBundleUtils)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.String a2;
            checkType(l,3,out a2);
            System.Boolean a3;
            checkType(l,4,out a3);
            LuaFunction a4;
            checkType(l,5,out a4);
            self.LoadLevelAsync(a1,a2,a3,a4);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int UnloadAssetBundle_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l,1,out a1);
            AssetBundles.AssetBundleUtils.UnloadAssetBundle(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_Instance(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,AssetBundles.AssetBundleUtils.Instance);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l,"AssetBundles.AssetBundleUtils");
        addMember(l,_LoadAssetAsync);
        addMember(l,_LoadAssetAsyncCSharpCallback);
        addMember(l,_IsSimulateAssetBundleInEditor);
        addMember(l,_LoadLevelAsync);
        addMember(l,_UnloadAssetBundle_s);
        // Instance gets a null setter, so it is read-only from Lua. Its last flag is false, unlike
        // the instance members, and get_Instance reads no self from the stack.
        addMember(l,"Instance",_get_Instance,null,false);
        createTypeMetatable(l,null, typeof(AssetBundles.AssetBundleUtils),typeof(UnityEngine.MonoBehaviour));
    }
}
