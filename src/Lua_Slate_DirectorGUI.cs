/*
 * Exposes Slate.DirectorGUI to Lua through SLua bindings. reg fills the type table with every
 * wrapper and property accessor, then builds the metatable. Each wrapper reads its arguments from
 * the Lua stack by position and forwards them to the matching DirectorGUI member. On success it
 * pushes true as a status flag, followed by the value for getters. Any exception is caught and
 * handed to error instead of escaping into the native Lua caller. The two font accessors and
 * UpdateFontSettings act on an instance taken from slot 1, while the rest touch only static
 * members.
 */
using UnityEngine;
using System;
using SLua;
using Slate;
using UnityEngine.Scripting;
[UnityEngine.Scripting.Preserve]
public class Lua_Slate_DirectorGUI : LuaObject
{
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        // Opens the table that the addMember calls below fill in, so it must run first;
        // createTypeMetatable at the end consumes that table.
        getTypeTable(l, "Slate.DirectorGUI");
        addMember(l, UpdateFontSettings);
        addMember(l, UpdateDissolve_s);
        addMember(l, UpdateLetterbox_s);
        addMember(l, UpdateFade_s);
        addMember(l, UpdateSubtitles_s);
        addMember(l, UpdateOverlayText_s);
        addMember(l, UpdateOverlayTexture_s);
        // The last argument is true for the two font properties, whose accessors obtain an
        // instance through checkSelf, and false for fadeColor and current, whose accessors read
        // static members.
        addMember(l, "subtitlesFont", get_subtitlesFont, set_subtitlesFont, true);
        addMember(l, "overlayTextFont", get_overlayTextFont, set_overlayTextFont, true);
        addMember(l, "fadeColor", get_fadeColor, set_fadeColor, false);
        // No setter is given, so current can be read from Lua but not assigned.
        addMember(l, "current", get_current, null, false);
        // Names MonoBehaviour as the parent type when the metatable for DirectorGUI is created.
        createTypeMetatable(l, null, typeof(Slate.DirectorGUI), typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int UpdateFontSettings(IntPtr l)
    {
        try
        {
            // Slot 1 holds the receiving object; the cast throws if it holds another type, and
            // that exception goes to the catch below.
            DirectorGUI self = (DirectorGUI)checkSelf(l);
            self.UpdateFontSettings();
            // The returned count tells Lua how many values were pushed, here only the success
            // flag.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            // error reports the exception to the Lua side, and its return value becomes the result
            // count.
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int UpdateDissolve_s(IntPtr l)
    {
        try
        {
            UnityEngine.Texture noise;
            // Static wrappers have no self, so their arguments start at slot 1, in the order the
            // DirectorGUI method takes them.
            checkType(l, 1, out noise);
            System.Single progress;
            checkType(l, 2, out progress);
            DirectorGUI.UpdateDissolve(noise, progress);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int UpdateLetterbox_s(IntPtr l)
    {
        try
        {
            System.Single progress;
            checkType(l, 1, out progress);
            DirectorGUI.UpdateLetterbox(progress);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int UpdateFade_s(IntPtr l)
    {
        try
        {
            UnityEngine.Color color;
            checkType(l, 1, out color);
            DirectorGUI.UpdateFade(color);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int UpdateSubtitles_s(IntPtr l)
    {
        try
        {
            System.String subtitles;
            checkType(l, 1, out subtitles);
            UnityEngine.Color col;
            checkType(l, 2, out col);
            DirectorGUI.UpdateSubtitles(subtitles, col);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int UpdateOverlayText_s(IntPtr l)
    {
        try
        {
            System.String text;
            checkType(l, 1, out text);
            UnityEngine.Color col;
            checkType(l, 2, out col);
            System.Single fontSize;
            checkType(l, 3, out fontSize);
            UnityEngine.TextAnchor AnchorOffset;
            // The anchor is read with checkEnum rather than checkType, as TextAnchor is an enum.
            checkEnum(l, 4, out AnchorOffset);
            UnityEngine.Vector2 pos;
            checkType(l, 5, out pos);
            DirectorGUI.UpdateOverlayText(text, col, fontSize, AnchorOffset, pos);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int UpdateOverlayTexture_s(IntPtr l)
    {
        try
        {
            UnityEngine.Texture tex;
            checkType(l, 1, out tex);
            UnityEngine.Color col;
            checkType(l, 2, out col);
            // The size argument is a Vector2, not a Rect, so Lua must pass a two-component value
            // here.
            UnityEngine.Vector2 rect;
            checkType(l, 3, out rect);
            UnityEngine.Vector2 pos;
            checkType(l, 4, out pos);
            DirectorGUI.UpdateOverlayTexture(tex, col, rect, pos);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_subtitlesFont(IntPtr l)
    {
        try
        {
            DirectorGUI self = (DirectorGUI)checkSelf(l);
            // Getters return two values, the success flag first and the property value second,
            // which is why they return 2.
            pushValue(l, true);
            pushValue(l, self.subtitlesFont);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_subtitlesFont(IntPtr l)
    {
        try
        {
            DirectorGUI self = (DirectorGUI)checkSelf(l);
            UnityEngine.Font v;
            // Slot 2 holds the new value because slot 1 is taken by the instance read above.
            checkType(l, 2, out v);
            self.subtitlesFont = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_overlayTextFont(IntPtr l)
    {
        try
        {
            DirectorGUI self = (DirectorGUI)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.overlayTextFont);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_overlayTextFont(IntPtr l)
    {
        try
        {
            DirectorGUI self = (DirectorGUI)checkSelf(l);
            UnityEngine.Font v;
            checkType(l, 2, out v);
            // Assigns the font field; the wrapper calls nothing further, so UpdateFontSettings is
            // not run here.
            self.overlayTextFont = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_fadeColor(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // fadeColor is static, so no instance is read from the stack before pushing it.
            pushValue(l, DirectorGUI.fadeColor);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_fadeColor(IntPtr l)
    {
        try
        {
            UnityEngine.Color v;
            // The value is still read from slot 2 even though this static setter never reads slot
            // 1.
            checkType(l, 2, out v);
            DirectorGUI.fadeColor = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_current(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Pushes whatever DirectorGUI.current holds at call time, which may differ on later
            // calls.
            pushValue(l, DirectorGUI.current);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
}
