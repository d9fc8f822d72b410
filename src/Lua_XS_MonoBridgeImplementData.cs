/*
 * Binds RENVEVIK.MonoBridgeImplementData into Lua via SLua: one instance method taking a string,
 * plus four static fields, an Assembly and three strings. The static wrappers never call checkSelf
 * and touch the fields on the type itself, so a value set from any Lua call is shared by every
 * instance and seen by later reads. Each wrapper pushes true as a success flag, getters then push
 * the value, and exceptions become Lua errors. reg registers the members and must run before Lua
 * uses the type.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_XS_MonoBridgeImplementData : SLua.LuaObject
{
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int InitImplementer(System.IntPtr l)
    {
        try
        {
            // InitImplementer is an instance method, so the instance comes from slot 1 and its
            // string argument from slot 2.
            var self = (RENVEVIK.MonoBridgeImplementData)checkSelf(l);
            string creatorName;
            // checkType throws when slot 2 cannot be read as a string, so InitImplementer is not
            // called in that case.
            checkType(l, 2, out creatorName);
            self.InitImplementer(creatorName);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_assembly(System.IntPtr l)
    {
        try
        {
            // No checkSelf here: assembly is static, so the getter ignores whatever sits at slot 1
            // and pushes the flag, then the shared value.
            pushValue(l, true);
            pushValue(l, RENVEVIK.MonoBridgeImplementData.assembly);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_assembly(System.IntPtr l)
    {
        try
        {
            System.Reflection.Assembly v;
            checkType(l, 2, out v);
            // Assigns the static field, replacing the Assembly for the whole type rather than for
            // one component.
            RENVEVIK.MonoBridgeImplementData.assembly = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_implementCreatorTypeName(System.IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, RENVEVIK.MonoBridgeImplementData.implementCreatorTypeName);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_implementCreatorTypeName(System.IntPtr l)
    {
        try
        {
            string v;
            checkType(l, 2, out v);
            RENVEVIK.MonoBridgeImplementData.implementCreatorTypeName = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_implementCreatorCreateFunctionName(System.IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, RENVEVIK.MonoBridgeImplementData.implementCreatorCreateFunctionName);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_implementCreatorCreateFunctionName(System.IntPtr l)
    {
        try
        {
            string v;
            checkType(l, 2, out v);
            // Static setters still read their value from slot 2, the same position the instance
            // setters use.
            RENVEVIK.MonoBridgeImplementData.implementCreatorCreateFunctionName = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_assemblyName(System.IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, RENVEVIK.MonoBridgeImplementData.assemblyName);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_assemblyName(System.IntPtr l)
    {
        try
        {
            string v;
            checkType(l, 2, out v);
            RENVEVIK.MonoBridgeImplementData.assemblyName = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [UnityEngine.Scripting.Preserve]
    static public void reg(System.IntPtr l)
    {
        getTypeTable(l, "RENVEVIK.MonoBridgeImplementData");
        addMember(l, InitImplementer);
        // The false flag registers assembly and the three string fields as static members,
        // matching wrappers that read the type's fields directly.
        addMember(l, "assembly", get_assembly, set_assembly, false);
        addMember(l, "implementCreatorTypeName", get_implementCreatorTypeName, set_implementCreatorTypeName, false);
        addMember(l, "implementCreatorCreateFunctionName", get_implementCreatorCreateFunctionName, set_implementCreatorCreateFunctionName, false);
        addMember(l, "assemblyName", get_assemblyName, set_assemblyName, false);
        // Closes registration with UnityEngine.MonoBehaviour as base type, so lookups that miss
        // here can fall through to that binding.
        createTypeMetatable(l, null, typeof(RENVEVIK.MonoBridgeImplementData), typeof(UnityEngine.MonoBehaviour));
    }
}
