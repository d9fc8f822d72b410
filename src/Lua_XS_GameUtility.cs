/*
 * Binds the GameUtility class to Lua as XS.GameUtility, with a constructor and two static helpers,
 * findTransform and AddValidateInput. The static wrappers have no receiver, so their arguments
 * start at stack slot 1. Like the component bindings, they push true as a success flag before any
 * result and pass exceptions to error.
 */
using System;
using UnityEngine;
using RENVEVIK;


[UnityEngine.Scripting.PreserveAttribute()]
public class Lua_XS_GameUtility : SLua.LuaObject
{
    [UnityEngine.Scripting.PreserveAttribute()]
    static public void reg(System.IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "XS.GameUtility");
        SLua.LuaObject.addMember(l, findTransform_s);
        SLua.LuaObject.addMember(l, AddValidateInput_s);
        // Unlike the component bindings, a real constructor is registered here and no parent type
        // is named.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(RENVEVIK.GameUtility));
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int constructor(System.IntPtr l)
    {
        try {
            RENVEVIK.GameUtility o;
            o=new RENVEVIK.GameUtility();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int findTransform_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.Transform a1;
            // Arguments are read in order, the Transform from slot 1 and the string from slot 2,
            // and handed to findTransform unchanged. The wrapper returns 2: true and the result.
            checkType(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            var ret = RENVEVIK.GameUtility.findTransform(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int AddValidateInput_s(System.IntPtr l)
    {
        try
        {
            UnityEngine.UI.InputField a1;
            checkType<UnityEngine.UI.InputField>(l, 1, out a1);
            RENVEVIK.GameUtility.AddValidateInput(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
}
