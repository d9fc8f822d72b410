/*
 * Lets Lua drive a MeshFadeShaderController instance through SLua callbacks. The three method
 * callbacks take the instance from slot 1, call the C# method, and push only a true status.
 * ChangeToMeshFadeMat also takes a Material from slot 2. The get_/set_ pairs expose six public
 * fields. Getters push true and the field value; setters read slot 2, assign the field and push
 * true. Setters only assign and call no method such as SetValueToShader afterwards. reg registers
 * everything under the type name, with MonoBehaviour as the parent.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_XS_MeshFadeShaderController : LuaObject
{
    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CalculateTopAndBottomPosition(IntPtr l)
    {
        try
        {
            // The instance comes from slot 1. If that slot does not hold a
            // MeshFadeShaderController, the call stops before CalculateTopAndBottomPosition runs.
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            meshFadeShaderController.CalculateTopAndBottomPosition();
            // None of the three methods returns a value, so each callback returns 1 for the status
            // alone.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetValueToShader(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            meshFadeShaderController.SetValueToShader();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChangeToMeshFadeMat(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            UnityEngine.Material fadeMat;
            // Slot 2 must convert to a Material. A value that does not convert fails before
            // ChangeToMeshFadeMat is reached, so the instance's material is not touched.
            checkType<UnityEngine.Material>(l, 2, out fadeMat);
            meshFadeShaderController.ChangeToMeshFadeMat(fadeMat);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_dissolveRatioCurve(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            pushValue(l, true);
            pushValue(l, meshFadeShaderController.dissolveRatioCurve);
            // Every getter returns 2: the status and then the field value.
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_dissolveRatioCurve(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            UnityEngine.AnimationCurve dissolveRatioCurve;
            // The field is replaced by assignment with whatever curve converts from slot 2, rather
            // than edited in place.
            checkType<UnityEngine.AnimationCurve>(l, 2, out dissolveRatioCurve);
            meshFadeShaderController.dissolveRatioCurve = dissolveRatioCurve;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_dissolveRatioMultiply(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            pushValue(l, true);
            pushValue(l, meshFadeShaderController.dissolveRatioMultiply);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_dissolveRatioMultiply(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            float dissolveRatioMultiply;
            // Slot 2 is read as a float. If conversion fails, the assignment below is never
            // reached and the old value stays.
            checkType(l, 2, out dissolveRatioMultiply);
            meshFadeShaderController.dissolveRatioMultiply = dissolveRatioMultiply;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_totalTime(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            pushValue(l, true);
            pushValue(l, meshFadeShaderController.totalTime);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_totalTime(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            float totalTime;
            checkType(l, 2, out totalTime);
            // totalTime is stored with no range check, so zero or negative values are written as
            // given.
            meshFadeShaderController.totalTime = totalTime;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_currentTime(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            pushValue(l, true);
            pushValue(l, meshFadeShaderController.currentTime);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_currentTime(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            float currentTime;
            checkType(l, 2, out currentTime);
            // Setting currentTime only writes the field. This callback recalculates nothing else
            // on the instance.
            meshFadeShaderController.currentTime = currentTime;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_delayTime(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            pushValue(l, true);
            pushValue(l, meshFadeShaderController.delayTime);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_delayTime(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            float delayTime;
            checkType(l, 2, out delayTime);
            // delayTime is likewise assigned directly, with no check against totalTime or
            // currentTime.
            meshFadeShaderController.delayTime = delayTime;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_usingSimpleLerp(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            pushValue(l, true);
            pushValue(l, meshFadeShaderController.usingSimpleLerp);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_usingSimpleLerp(IntPtr l)
    {
        try
        {
            RENVEVIK.MeshFadeShaderController meshFadeShaderController = (RENVEVIK.MeshFadeShaderController)checkSelf(l);
            bool usingSimpleLerp;
            // The flag is read from slot 2 and stored as is. The change only matters when the
            // instance's own code next reads it.
            checkType(l, 2, out usingSimpleLerp);
            meshFadeShaderController.usingSimpleLerp = usingSimpleLerp;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    public static void reg(IntPtr l)
    {
        // The three methods are registered by delegate name, and the six fields as instance
        // properties with both getter and setter.
        getTypeTable(l, "RENVEVIK.MeshFadeShaderController");
        addMember(l, CalculateTopAndBottomPosition);
        addMember(l, SetValueToShader);
        addMember(l, ChangeToMeshFadeMat);
        addMember(l, "dissolveRatioCurve", get_dissolveRatioCurve, set_dissolveRatioCurve, true);
        addMember(l, "dissolveRatioMultiply", get_dissolveRatioMultiply, set_dissolveRatioMultiply, true);
        addMember(l, "totalTime", get_totalTime, set_totalTime, true);
        addMember(l, "currentTime", get_currentTime, set_currentTime, true);
        addMember(l, "delayTime", get_delayTime, set_delayTime, true);
        addMember(l, "usingSimpleLerp", get_usingSimpleLerp, set_usingSimpleLerp, true);
        // With MonoBehaviour as the parent, inherited members resolve through its bindings.
        createTypeMetatable(l, null, typeof(RENVEVIK.MeshFadeShaderController), typeof(UnityEngine.MonoBehaviour));
    }
}
