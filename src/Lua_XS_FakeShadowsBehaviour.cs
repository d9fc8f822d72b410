/*
 * Exposes the FakeShadowsBehaviour component to Lua scripts under the type name
 * XS.FakeShadowsBehaviour. reg builds the type table, attaches two method wrappers and seven
 * property getter/setter pairs, then creates the metatable with MonoBehaviour as the parent type.
 * Every wrapper follows the same protocol. It takes the component from stack slot 1 with checkSelf
 * and performs one call or field access. It then pushes true as a success flag, plus the value for
 * getters, and returns how many values it pushed. Any exception is caught and handed to error, so
 * it does not unwind into the native Lua caller.
 */
using System;
using UnityEngine;
using RENVEVIK;


[UnityEngine.Scripting.PreserveAttribute()]
public class Lua_XS_FakeShadowsBehaviour : SLua.LuaObject
{
    /// <summary>
    /// getTypeTable has to run first, because the addMember calls that follow fill the table it
    /// opens, and createTypeMetatable closes the sequence.
    /// </summary>
    [UnityEngine.Scripting.PreserveAttribute()]
    static public void reg(System.IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "XS.FakeShadowsBehaviour");
        SLua.LuaObject.addMember(l, ResetShadowEffect);
        SLua.LuaObject.addMember(l, RefreshShadow);
        // Each property entry pairs a getter and a setter wrapper under one Lua name. The trailing
        // true registers them as instance members, which matches the checkSelf call inside every
        // accessor below.
        SLua.LuaObject.addMember(l, "isDebug", get_isDebug, set_isDebug, true);
        SLua.LuaObject.addMember(l, "isFollowHeight", get_isFollowHeight, set_isFollowHeight, true);
        SLua.LuaObject.addMember(l, "shadowDirection", get_shadowDirection, set_shadowDirection, true);
        SLua.LuaObject.addMember(l, "groundHeight", get_groundHeight, set_groundHeight, true);
        SLua.LuaObject.addMember(l, "heightOffset", get_heightOffset, set_heightOffset, true);
        SLua.LuaObject.addMember(l, "alpha", get_alpha, set_alpha, true);
        SLua.LuaObject.addMember(l, "camera", get_camera, set_camera, true);
        // Passing null where a constructor would go gives Lua scripts no way to create this
        // component with a call. Naming MonoBehaviour as the parent type links this binding to
        // that base binding.
        SLua.LuaObject.createTypeMetatable(l, null, typeof(RENVEVIK.FakeShadowsBehaviour), typeof(UnityEngine.MonoBehaviour));
    }

    /// <summary>
    /// Calls ResetShadowEffect on the component in stack slot 1. Because the method returns
    /// nothing, the wrapper reports only the success flag.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int ResetShadowEffect(System.IntPtr l)
    {
        try
        {
            // If checkSelf yields an object of some other type, this cast throws
            // InvalidCastException, and the catch below turns that into the error result instead
            // of a failure in native code.
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            self.ResetShadowEffect();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            // The catch matters because this callback is entered from native Lua code. error(l, e)
            // produces the failure return, so the exception never crosses that boundary.
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int RefreshShadow(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            self.RefreshShadow();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Getters push two values and return 2, so Lua receives both the success flag and the field.
    /// For example, reading isDebug while it is false yields true, false.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_isDebug(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isDebug);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_isDebug(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            System.Boolean v;
            // The new value is argument 2, because slot 1 holds the component itself. If the Lua
            // value can't be read as a bool, checkType throws and the assignment below never runs,
            // so the field keeps its old value.
            checkType(l, 2, out v);
            self.isDebug = v;
            pushValue(l, true);
            // Setters return 1, because only the success flag goes back, not the stored value.
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_isFollowHeight(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isFollowHeight);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_isFollowHeight(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.isFollowHeight = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// shadowDirection is a Vector3, a value type, so the getter hands Lua a copy. Changing that
    /// copy in a script has no effect until it is written back through set_shadowDirection.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int get_shadowDirection(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.shadowDirection);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_shadowDirection(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            UnityEngine.Vector3 v;
            // The whole vector is read and assigned at once. There is no per-axis setter, so a
            // script changing one axis still passes all three.
            checkType(l, 2, out v);
            self.shadowDirection = v;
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
    static public int get_groundHeight(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.groundHeight);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_groundHeight(System.IntPtr l)
    {
        try
        {
            // groundHeight, like heightOffset, is a plain float stored exactly as given, with no
            // clamping or range check in this wrapper.
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.groundHeight = v;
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
    static public int get_heightOffset(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.heightOffset);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_heightOffset(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.heightOffset = v;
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
    static public int get_alpha(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.alpha);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// alpha is stored as passed, so 1.5 stays 1.5. This wrapper does not clamp it to the 0 to 1
    /// range.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_alpha(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.alpha = v;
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
    static public int get_camera(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.camera);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int set_camera(System.IntPtr l)
    {
        try
        {
            RENVEVIK.FakeShadowsBehaviour self = (RENVEVIK.FakeShadowsBehaviour)checkSelf(l);
            UnityEngine.Camera v;
            // Whatever Camera checkType reads from slot 2 is assigned as is. Nothing here compares
            // it with the current camera or checks its state.
            checkType(l, 2, out v);
            self.camera = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
}
