/*
 * Binds the component type RENVEVIK.MeshVertexesInfoShaderHelper into Lua via SLua, exposing one
 * parameterless method and five read-write instance fields: two Vector4 positions and three
 * floats. Every wrapper follows one protocol: it recovers the C# instance from Lua stack slot 1,
 * reads or writes one member, then pushes true as a success flag ahead of any result, and returns
 * how many values it pushed. Any exception, including a failed cast when slot 1 holds another
 * type, is turned into a Lua error by error(l, e). reg wires these wrappers into the type table,
 * and Lua scripts can use the type only after it runs.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_XS_MeshVertexesInfoShaderHelper : SLua.LuaObject
{
    /// <summary>
    /// Takes only the instance, so extra arguments passed from Lua are never read, and returns a
    /// single value, the true flag.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetValueToShader(System.IntPtr l)
    {
        try
        {
            // The cast throws InvalidCastException when slot 1 holds some other object, and the
            // catch turns that into a Lua error.
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            self.SetValueToShader();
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
    static public int get_lowPos(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            // Getters push two values, the true flag and then the field, so the returned count of
            // 2 must match the number of pushes.
            pushValue(l, true);
            pushValue(l, self.lowPos);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_lowPos(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            UnityEngine.Vector4 v;
            // Slot 2 holds the new value because slot 1 is the instance; checkType throws when it
            // cannot read a Vector4, so the assignment is skipped and lowPos keeps its old value.
            checkType(l, 2, out v);
            self.lowPos = v;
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
    static public int get_highPos(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.highPos);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_highPos(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            UnityEngine.Vector4 v;
            checkType(l, 2, out v);
            self.highPos = v;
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
    static public int get_lowVertexYOffset(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.lowVertexYOffset);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_lowVertexYOffset(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            float v;
            // checkType reads slot 2 as a float and throws when it cannot, so a failed call leaves
            // the previous offset in place.
            checkType(l, 2, out v);
            self.lowVertexYOffset = v;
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
    static public int get_highVertexYOffset(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.highVertexYOffset);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_highVertexYOffset(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            self.highVertexYOffset = v;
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
    static public int get_height(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.height);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_height(System.IntPtr l)
    {
        try
        {
            var self = (RENVEVIK.MeshVertexesInfoShaderHelper)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            self.height = v;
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
        // getTypeTable opens the table under the full type name, each addMember below fills it,
        // and createTypeMetatable closes the sequence, so new members belong between these calls.
        getTypeTable(l, "RENVEVIK.MeshVertexesInfoShaderHelper");
        addMember(l, SetValueToShader);
        // The trailing true marks lowPos and the following fields as instance members, which is
        // why their wrappers call checkSelf.
        addMember(l, "lowPos", get_lowPos, set_lowPos, true);
        addMember(l, "highPos", get_highPos, set_highPos, true);
        addMember(l, "lowVertexYOffset", get_lowVertexYOffset, set_lowVertexYOffset, true);
        addMember(l, "highVertexYOffset", get_highVertexYOffset, set_highVertexYOffset, true);
        addMember(l, "height", get_height, set_height, true);
        // Registers UnityEngine.MonoBehaviour as base type, so Lua lookups that miss the members
        // listed here can fall through to that binding.
        createTypeMetatable(l, null, typeof(RENVEVIK.MeshVertexesInfoShaderHelper), typeof(UnityEngine.MonoBehaviour));
    }
}
