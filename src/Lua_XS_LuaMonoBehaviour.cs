/*
 * Exposes the LuaMonoBehaviour component to Lua through SLua. Each static callback reads its
 * arguments from the Lua stack, calls the matching C# member, then pushes a boolean status
 * followed by any result, and returns how many values it pushed. Add_s, Bind_s and Unbind_s act on
 * a GameObject plus a Lua table or a table name. The get_/set_ pairs read and write four
 * properties of an instance taken from stack slot 1. Exceptions are caught and handed to error(l,
 * e). reg ties every callback to a member name under the type table.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[Preserve]
public class Lua_XS_LuaMonoBehaviour : LuaObject
{
    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Add_s(IntPtr l)
    {
        // Argument 1 must convert to a GameObject and argument 2 to a string. There is no overload
        // dispatch here, so a mismatch fails inside checkType before Add is ever called.
        try
        {
            RENVEVIK.LuaMonoBehaviour luaMonoBehaviour;
            UnityEngine.GameObject gameObject;
            checkType<UnityEngine.GameObject>(l, 1, out gameObject);
            string luaTableName;
            checkType(l, 2, out luaTableName);
            luaMonoBehaviour = RENVEVIK.LuaMonoBehaviour.Add(gameObject, luaTableName);
            // The status goes first and the component second, which is why the callback returns 2.
            pushValue(l, true);
            pushValue(l, luaMonoBehaviour);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Bind_s(IntPtr l)
    {
        try
        {
            // The argument count goes into every matchType call, so a two-argument call cannot
            // satisfy a three-type pattern and the reverse. For example, Bind(go, tbl, p) has a
            // top of 3 and skips the first two branches.
            int num = LuaDLL.lua_gettop(l);
            // Branches are tried in order: a table second argument before a string, and two
            // arguments before three. Reordering them changes which Bind overload a call reaches
            // only if the patterns overlap.
            if (matchType(l, num, 1, typeof(UnityEngine.GameObject), typeof(LuaTable)))
            {
                UnityEngine.GameObject gameObject;
                checkType<UnityEngine.GameObject>(l, 1, out gameObject);
                LuaTable luaTable;
                checkType(l, 2, out luaTable);
                RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = RENVEVIK.LuaMonoBehaviour.Bind(gameObject, luaTable);
                pushValue(l, true);
                pushValue(l, luaMonoBehaviour);
                return 2;
            }
            if (matchType(l, num, 1, typeof(UnityEngine.GameObject), typeof(string)))
            {
                UnityEngine.GameObject gameObject;
                checkType<UnityEngine.GameObject>(l, 1, out gameObject);
                string luaTableName;
                checkType(l, 2, out luaTableName);
                RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = RENVEVIK.LuaMonoBehaviour.Bind(gameObject, luaTableName);
                pushValue(l, true);
                pushValue(l, luaMonoBehaviour);
                return 2;
            }
            // typeof(object) accepts any Lua value in slot 3, so the third argument only has to be
            // present. It is read as object and passed to Bind as is.
            if (matchType(l, num, 1, typeof(UnityEngine.GameObject), typeof(LuaTable), typeof(object)))
            {
                UnityEngine.GameObject gameObject;
                checkType<UnityEngine.GameObject>(l, 1, out gameObject);
                LuaTable luaTable;
                checkType(l, 2, out luaTable);
                object parameters;
                checkType<object>(l, 3, out parameters);
                RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = RENVEVIK.LuaMonoBehaviour.Bind(gameObject, luaTable, parameters);
                pushValue(l, true);
                pushValue(l, luaMonoBehaviour);
                return 2;
            }
            if (matchType(l, num, 1, typeof(UnityEngine.GameObject), typeof(string), typeof(object)))
            {
                UnityEngine.GameObject gameObject;
                checkType<UnityEngine.GameObject>(l, 1, out gameObject);
                string luaTableName;
                checkType(l, 2, out luaTableName);
                object parameters;
                checkType<object>(l, 3, out parameters);
                RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = RENVEVIK.LuaMonoBehaviour.Bind(gameObject, luaTableName, parameters);
                pushValue(l, true);
                pushValue(l, luaMonoBehaviour);
                return 2;
            }
            // This runs only when no pattern matched, such as a number in slot 2 or four
            // arguments. It does not throw; it pushes false and a message and returns 2, so the
            // caller sees a failed status.
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Unbind_s(IntPtr l)
    {
        try
        {
            // This uses the same count-and-type dispatch as Bind_s, but only the two-argument
            // forms exist, so a third argument falls through to the false result.
            int num = LuaDLL.lua_gettop(l);
            if (matchType(l, num, 1, typeof(UnityEngine.GameObject), typeof(LuaTable)))
            {
                UnityEngine.GameObject gameObject;
                checkType<UnityEngine.GameObject>(l, 1, out gameObject);
                LuaTable luaTable;
                checkType(l, 2, out luaTable);
                RENVEVIK.LuaMonoBehaviour.Unbind(gameObject, luaTable);
                // Unbind produces no value, so only the status is pushed and the count is 1.
                pushValue(l, true);
                return 1;
            }
            if (matchType(l, num, 1, typeof(UnityEngine.GameObject), typeof(string)))
            {
                UnityEngine.GameObject gameObject;
                checkType<UnityEngine.GameObject>(l, 1, out gameObject);
                string luaTableName;
                checkType(l, 2, out luaTableName);
                RENVEVIK.LuaMonoBehaviour.Unbind(gameObject, luaTableName);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_LuaTableName(IntPtr l)
    {
        try
        {
            // checkSelf reads the instance from slot 1. If slot 1 is not a LuaMonoBehaviour, the
            // call fails before any property is read.
            RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = (RENVEVIK.LuaMonoBehaviour)checkSelf(l);
            pushValue(l, true);
            pushValue(l, luaMonoBehaviour.LuaTableName);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_LuaTableName(IntPtr l)
    {
        try
        {
            RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = (RENVEVIK.LuaMonoBehaviour)checkSelf(l);
            string value;
            // The new value comes from slot 2 because slot 1 holds the instance.
            checkType(l, 2, out value);
            luaMonoBehaviour.LuaTableName = value;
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
    public static int get_Parameters(IntPtr l)
    {
        try
        {
            RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = (RENVEVIK.LuaMonoBehaviour)checkSelf(l);
            pushValue(l, true);
            pushValue(l, luaMonoBehaviour.Parameters);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Parameters(IntPtr l)
    {
        try
        {
            RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = (RENVEVIK.LuaMonoBehaviour)checkSelf(l);
            object value;
            // Any Lua value is accepted for Parameters, since it is read as object.
            checkType<object>(l, 2, out value);
            luaMonoBehaviour.Parameters = value;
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
    public static int get_LuaTable(IntPtr l)
    {
        try
        {
            RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = (RENVEVIK.LuaMonoBehaviour)checkSelf(l);
            pushValue(l, true);
            pushValue(l, luaMonoBehaviour.LuaTable);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_LuaTable(IntPtr l)
    {
        try
        {
            RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = (RENVEVIK.LuaMonoBehaviour)checkSelf(l);
            LuaTable value;
            checkType(l, 2, out value);
            luaMonoBehaviour.LuaTable = value;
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
    public static int get_Mode(IntPtr l)
    {
        try
        {
            RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = (RENVEVIK.LuaMonoBehaviour)checkSelf(l);
            pushValue(l, true);
            // The enum reaches Lua as its integer value, and set_Mode converts an incoming value
            // back with checkEnum.
            pushEnum(l, (int)luaMonoBehaviour.Mode);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [Preserve]
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Mode(IntPtr l)
    {
        try
        {
            RENVEVIK.LuaMonoBehaviour luaMonoBehaviour = (RENVEVIK.LuaMonoBehaviour)checkSelf(l);
            RENVEVIK.LuaMonoBehaviour.BindMode value;
            checkEnum<RENVEVIK.LuaMonoBehaviour.BindMode>(l, 2, out value);
            luaMonoBehaviour.Mode = value;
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
        // getTypeTable opens the table that the addMember calls below fill, and
        // createTypeMetatable at the end completes it. New members must be added between the two.
        getTypeTable(l, "RENVEVIK.LuaMonoBehaviour");
        addMember(l, Add_s);
        addMember(l, Bind_s);
        addMember(l, Unbind_s);
        // The trailing true registers the property on instances rather than on the type itself.
        addMember(l, "LuaTableName", get_LuaTableName, set_LuaTableName, true);
        addMember(l, "Parameters", get_Parameters, set_Parameters, true);
        addMember(l, "LuaTable", get_LuaTable, set_LuaTable, true);
        addMember(l, "Mode", get_Mode, set_Mode, true);
        // Passing MonoBehaviour as the parent lets lookups that miss here continue to
        // MonoBehaviour's registered members.
        createTypeMetatable(l, null, typeof(RENVEVIK.LuaMonoBehaviour), typeof(UnityEngine.MonoBehaviour));
    }
}
