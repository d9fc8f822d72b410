/*
 * Exposes RENVEVIK.AssetLoader to Lua scripts through SLua as the type table XS.AssetLoader. reg
 * builds that table from the static wrappers below and installs a metatable whose constructor
 * creates a new loader. Every wrapper follows one protocol. It reads Lua arguments by stack index,
 * calls the C# member, pushes true as a success flag followed by any result, and returns the count
 * of pushed values. A thrown exception goes to error instead.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_AssetLoader : LuaObject {

    public Lua_XS_AssetLoader() {
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int constructor(IntPtr l) {
        try {
            RENVEVIK.AssetLoader o;
            o=new RENVEVIK.AssetLoader();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int LoadAssetAsync_s(IntPtr l) {
        try {
            // The number of values on the Lua stack picks the overload. Static wrappers read
            // arguments from index 1 because there is no self.
            int count = LuaDLL.lua_gettop(l);
            if(count==2){
                System.String arg0;
                checkType(l,1,out arg0);
                System.String arg1;
                checkType(l,2,out arg1);
                UnityEngine.Object ret=RENVEVIK.AssetLoader.LoadAssetAsync(arg0,arg1);
                pushValue(l,true);
                pushValue(l,ret);
                return 2;
            }
            else if(count==3){
                System.String arg0;
                checkType(l,1,out arg0);
                System.String arg1;
                checkType(l,2,out arg1);
                System.Type arg2;
                checkType(l,3,out arg2);
                UnityEngine.Object ret=RENVEVIK.AssetLoader.LoadAssetAsync(arg0,arg1,arg2);
                pushValue(l,true);
                pushValue(l,ret);
                return 2;
            }
            // Any other count, for example a call with one argument, still returns two values:
            // false and a message string instead of an asset.
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int IsAssetExists_s(IntPtr l) {
        try {
            System.String arg0;
            checkType(l,1,out arg0);
            System.String arg1;
            checkType(l,2,out arg1);
            System.Boolean ret=RENVEVIK.AssetLoader.IsAssetExists(arg0,arg1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int LoadSceneAsync_s(IntPtr l) {
        try {
            System.String arg0;
            checkType(l,1,out arg0);
            System.String arg1;
            checkType(l,2,out arg1);
            System.Boolean arg2;
            checkType(l,3,out arg2);
            UnityEngine.AsyncOperation ret=RENVEVIK.AssetLoader.LoadSceneAsync(arg0,arg1,arg2);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l) {
        // The Lua-side name differs from the C# namespace, so scripts reach these members as
        // XS.AssetLoader.
        getTypeTable(l,"XS.AssetLoader");
        addMember(l,LoadAssetAsync_s);
        addMember(l,IsAssetExists_s);
        addMember(l,LoadSceneAsync_s);
        createTypeMetatable(l,constructor, typeof(RENVEVIK.AssetLoader));
    }
}
