/*
 * Exposes RENVEVIK.Extension.TweenWidth to Lua as XS.Extension.TweenWidth, following the same
 * pattern as the volume wrapper. Each function reads the stack, calls the tween directly, pushes
 * true first, then any result, and returns the count. Exceptions go to SLua.LuaObject.error. reg
 * builds the type table with UITweener as its base, and Lua can read cachedRect but cannot set it.
 */
using RENVEVIK.Extension;
using System;
using UnityEngine;

[UnityEngine.Scripting.PreserveAttribute]
public class Lua_XS_Extension_TweenWidth : SLua.LuaObject
{
	
	/// <summary>
	/// Receiver-only call: the tween comes from slot 1 via checkSelf and only the status flag is
	/// returned.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetStartToCurrentValue(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.TweenWidth self = (RENVEVIK.Extension.TweenWidth)SLua.LuaObject.checkSelf(l);
			self.SetStartToCurrentValue();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	/// <summary>
	/// Mirror of SetStartToCurrentValue for the end value; it takes no extra arguments and returns
	/// 1.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetEndToCurrentValue(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.TweenWidth self = (RENVEVIK.Extension.TweenWidth)SLua.LuaObject.checkSelf(l);
			self.SetEndToCurrentValue();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	/// <summary>
	/// Static wrapper reading a RectTransform at slot 1, a float at slot 2 and an Int32 at slot 3.
	/// This differs from the volume wrapper, which takes two floats. Any failure while reading
	/// these ends in the catch below as a Lua error rather than a partial call.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Begin_s(System.IntPtr l)
	{
		try
		{
			UnityEngine.RectTransform a1;
			SLua.LuaObject.checkType<UnityEngine.RectTransform>(l, 1, out a1);
			System.Single a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			// Begin's return is pushed after the status flag, so a Lua caller gets true and the
			// TweenWidth, giving a count of 2.
			RENVEVIK.Extension.TweenWidth ret = RENVEVIK.Extension.TweenWidth.Begin(a1, a2, a3);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_from(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.TweenWidth self = (RENVEVIK.Extension.TweenWidth)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.from);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	/// <summary>
	/// from and to are read as floats here, even though Begin_s takes its third argument as an
	/// integer.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_from(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.TweenWidth self = (RENVEVIK.Extension.TweenWidth)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.from=v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_to(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.TweenWidth self = (RENVEVIK.Extension.TweenWidth)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.to);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_to(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.TweenWidth self = (RENVEVIK.Extension.TweenWidth)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.to=v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	/// <summary>
	/// Exposed with a null setter in reg, so Lua can read cachedRect but not replace it.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_cachedRect(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.TweenWidth self = (RENVEVIK.Extension.TweenWidth)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.cachedRect);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_value(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.TweenWidth self = (RENVEVIK.Extension.TweenWidth)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.value);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	/// <summary>
	/// Slot 2 holds the new value because slot 1 is the receiver; only true is pushed back.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_value(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.TweenWidth self = (RENVEVIK.Extension.TweenWidth)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.value=v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	/// <summary>
	/// Same registration order as the volume wrapper: open the table, add the members, then close
	/// it with createTypeMetatable naming UITweener as the parent type.
	/// </summary>
	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l,"XS.Extension.TweenWidth");
		SLua.LuaObject.addMember(l, SetStartToCurrentValue);
		SLua.LuaObject.addMember(l, SetEndToCurrentValue);
		SLua.LuaObject.addMember(l, Begin_s);
		SLua.LuaObject.addMember(l,"from",get_from,set_from,true);
		SLua.LuaObject.addMember(l,"to",get_to,set_to,true);
		SLua.LuaObject.addMember(l,"cachedRect",get_cachedRect,null,true);
		SLua.LuaObject.addMember(l,"value",get_value,set_value,true);
		SLua.LuaObject.createTypeMetatable(l,null, typeof(RENVEVIK.Extension.TweenWidth),typeof(RENVEVIK.Extension.UITweener));
	}
}
