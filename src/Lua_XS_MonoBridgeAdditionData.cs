/*
 * Binds RENVEVIK.MonoBridgeAdditionData into Lua via SLua as a type with three read-write instance
 * fields: an int id, a source of type RENVEVIK.MonoBridgeImplementData and a list of DataInfo
 * entries. Getters push a true success flag and then the value; setters read the new value from
 * stack slot 2 and push only the flag. Exceptions become Lua errors through error(l, e). reg must
 * run before Lua can see the type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_XS_MonoBridgeAdditionData : SLua.LuaObject
{
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_id(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MonoBridgeAdditionData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.id);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_id(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MonoBridgeAdditionData)checkSelf(l);
            int v;
            // checkType reads slot 2 as an int and throws on a value it cannot convert, so id is
            // overwritten only after a successful read.
            checkType(l, 2, out v);
            self.id = v;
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
    static public int get_source(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MonoBridgeAdditionData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.source);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_source(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MonoBridgeAdditionData)checkSelf(l);
            RENVEVIK.MonoBridgeImplementData v;
            // Slot 2 must convert to MonoBridgeImplementData or checkType throws, leaving the
            // source field unchanged.
            checkType(l, 2, out v);
            self.source = v;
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
    static public int get_datas(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MonoBridgeAdditionData)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.datas);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_datas(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MonoBridgeAdditionData)checkSelf(l);
            System.Collections.Generic.List<RENVEVIK.MonoBridgeAdditionData.DataInfo> v;
            // The converted list replaces datas as a whole; no entries are merged with the
            // previous list.
            checkType(l, 2, out v);
            self.datas = v;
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
        getTypeTable(l, "RENVEVIK.MonoBridgeAdditionData");
        addMember(l, "id", get_id, set_id, true);
        addMember(l, "source", get_source, set_source, true);
        addMember(l, "datas", get_datas, set_datas, true);
        // MonoBehaviour is given as base type, so the metatable chains to its binding beyond the
        // three fields listed above.
        createTypeMetatable(l, null, typeof(RENVEVIK.MonoBridgeAdditionData), typeof(UnityEngine.MonoBehaviour));
    }
}
