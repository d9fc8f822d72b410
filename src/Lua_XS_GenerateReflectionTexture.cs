/*
 * Exposes the GenerateReflectionTexture class to Lua as XS.GenerateReflectionTexture, through
 * eight instance properties and one static property named instance. Instance accessors take the
 * object from stack slot 1 via checkSelf, and setters read the new value from slot 2. The static
 * pair skips checkSelf and reads or writes GenerateReflectionTexture.instance directly. Every
 * wrapper pushes true as a success flag, then the value for getters, and returns the count pushed.
 * Exceptions are caught and passed to error. No constructor is registered, and
 * MonoBridgeImplementData is named as the parent type.
 */
using System;
using UnityEngine;
using RENVEVIK;
using System.Collections.Generic;


[UnityEngine.Scripting.PreserveAttribute()]
public class Lua_XS_GenerateReflectionTexture : SLua.LuaObject
{
    [UnityEngine.Scripting.PreserveAttribute()]
    static public void reg(System.IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "XS.GenerateReflectionTexture");
        // Each entry pairs a getter and a setter under the Lua name shown. True marks them as
        // instance members, consistent with their use of checkSelf.
        SLua.LuaObject.addMember(l, "clipPlaneOffset", get_clipPlaneOffset, set_clipPlaneOffset, true);
        SLua.LuaObject.addMember(l, "debug", get_debug, set_debug, true);
        SLua.LuaObject.addMember(l, "cullingMask", get_cullingMask, set_cullingMask, true);
        SLua.LuaObject.addMember(l, "reflectionPlaneNormal", get_reflectionPlaneNormal, set_reflectionPlaneNormal, true);
        SLua.LuaObject.addMember(l, "invertCulling", get_invertCulling, set_invertCulling, true);
        SLua.LuaObject.addMember(l, "reflectionRTSize", get_reflectionRTSize, set_reflectionRTSize, true);
        SLua.LuaObject.addMember(l, "agency", get_agency, set_agency, true);
        SLua.LuaObject.addMember(l, "agencyReflectRenderers", get_agencyReflectRenderers, set_agencyReflectRenderers, true);
        // Registered with false, unlike the others, because its accessors work on the static field
        // and never read a receiver.
        SLua.LuaObject.addMember(l, "instance", get_instance, set_instance, false);
        // Passing null in the constructor position means Lua cannot create this type with a call.
        // Naming MonoBridgeImplementData as the parent type links this binding to that one.
        SLua.LuaObject.createTypeMetatable(l, null, typeof(RENVEVIK.GenerateReflectionTexture), typeof(RENVEVIK.MonoBridgeImplementData));
    }

    /// <summary>
    /// clipPlaneOffset is a float that passes through both wrappers without any range check.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_clipPlaneOffset(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.clipPlaneOffset);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_clipPlaneOffset(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            System.Single v;
            // If the Lua value is not a number, checkType throws, so the offset keeps its old
            // value and the caller gets the error result.
            checkType(l, 2, out v);
            self.clipPlaneOffset = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_debug(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.debug);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_debug(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.debug = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// cullingMask travels as a plain Int32 in both directions, and the wrappers do no masking.
    /// Every bit the script sets is stored; passing -1, for example, sets all 32 bits.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_cullingMask(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.cullingMask);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_cullingMask(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.cullingMask = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// reflectionPlaneNormal is a Vector3, a value type, so the getter gives Lua a copy. Editing
    /// that copy changes nothing on the object until it is passed back to
    /// set_reflectionPlaneNormal.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_reflectionPlaneNormal(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.reflectionPlaneNormal);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_reflectionPlaneNormal(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l, 2, out v);
            // The vector is stored as given, and nothing here normalises it. A value such as (0,
            // 2, 0) is kept with a length of 2.
            self.reflectionPlaneNormal = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_invertCulling(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.invertCulling);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_invertCulling(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.invertCulling = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// reflectionRTSize is an Int32 stored as passed. The wrapper does no check on zero or negative
    /// values, so any limit must come from the component.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_reflectionRTSize(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.reflectionRTSize);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_reflectionRTSize(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.reflectionRTSize = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_agency(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.agency);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_agency(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            // set_agency only stores the flag. It does not touch agencyReflectRenderers or any
            // other field.
            self.agency = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_agencyReflectRenderers(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            pushValue(l, true);
            // Pushes the field's List<Renderer>. How that list appears on the Lua side is decided
            // by pushValue, not by this wrapper.
            pushValue(l, self.agencyReflectRenderers);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_agencyReflectRenderers(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture self = (RENVEVIK.GenerateReflectionTexture)checkSelf(l);
            System.Collections.Generic.List<UnityEngine.Renderer> v;
            // The generic checkType overload converts slot 2 to a List<Renderer>. Assigning the
            // result replaces the field's old list reference rather than merging entries into it.
            checkType<System.Collections.Generic.List<UnityEngine.Renderer>>(l, 2, out v);
            self.agencyReflectRenderers = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// This is a static getter, so there is no checkSelf call and nothing in slot 1 is inspected.
    /// It pushes true followed by the current GenerateReflectionTexture.instance.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_instance(System.IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, RENVEVIK.GenerateReflectionTexture.instance);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_instance(System.IntPtr l)
    {
        try
        {
            RENVEVIK.GenerateReflectionTexture v;
            // The new value is still read from slot 2, the same layout the instance setters use,
            // even though slot 1 is not read here.
            checkType<RENVEVIK.GenerateReflectionTexture>(l, 2, out v);
            // Assigning the static field replaces the instance for every caller that reads it
            // afterward, whether from Lua through get_instance or from C#.
            RENVEVIK.GenerateReflectionTexture.instance = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
}
