/*
 * Exposes RENVEVIK.Extension.UICenterOnChild to Lua as XS.Extension.UICenterOnChild, with
 * MonoBehaviour as its base type. Lua can recenter the component, center it on a child chosen by
 * index or by Transform, and forward drag events. It can also tune springStrength and read
 * centeredObject. The two callbacks, onFinished and onCenter, can only be assigned, added to or
 * removed from Lua, never read. Every function pushes true first on success and reports exceptions
 * through SLua.LuaObject.error.
 */
using RENVEVIK.Extension;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

[UnityEngine.Scripting.PreserveAttribute]
public class Lua_XS_Extension_UICenterOnChild : SLua.LuaObject
{
	
	/// <summary>
	/// Calls Recenter on the receiver taken from slot 1; there are no further arguments, and only
	/// the status flag is returned.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Recenter(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.UICenterOnChild self = (RENVEVIK.Extension.UICenterOnChild)SLua.LuaObject.checkSelf(l);
			self.Recenter();
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	/// <summary>
	/// Overload dispatch on the type at slot 2. An Int32 is tested first, so a Lua number such as 3
	/// goes to CenterOn(int). A Transform goes to CenterOn(Transform).
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int CenterOn(System.IntPtr l)
	{
		try
		{
			// argc is the number of values on the stack, receiver included, and matchType checks
			// against it from slot 2 onward.
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(SLua.LuaObject.matchType(l,argc,2,typeof(System.Int32)))
			{
				RENVEVIK.Extension.UICenterOnChild self = (RENVEVIK.Extension.UICenterOnChild)SLua.LuaObject.checkSelf(l);
				System.Int32 a1;
				SLua.LuaObject.checkType(l, 2, out a1);
				self.CenterOn(a1);
				SLua.LuaObject.pushValue(l, true);
				return 1;
			}
			else if(SLua.LuaObject.matchType(l,argc,2,typeof(UnityEngine.Transform)))
			{
				RENVEVIK.Extension.UICenterOnChild self = (RENVEVIK.Extension.UICenterOnChild)SLua.LuaObject.checkSelf(l);
				UnityEngine.Transform a1;
				SLua.LuaObject.checkType<UnityEngine.Transform>(l, 2, out a1);
				self.CenterOn(a1);
				SLua.LuaObject.pushValue(l, true);
				return 1;
			}
			// If neither overload matches, the function does not throw; it pushes false and a
			// message instead, so the Lua caller gets two values to test.
			SLua.LuaObject.pushValue(l, false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function to call");
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	/// <summary>
	/// Lets Lua forward a drag event to the component. The event data comes from slot 2 as
	/// BaseEventData and is passed on unchanged.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int OnBeginDrag(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.UICenterOnChild self = (RENVEVIK.Extension.UICenterOnChild)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.BaseEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.BaseEventData>(l, 2, out a1);
			self.OnBeginDrag(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	/// <summary>
	/// Counterpart of OnBeginDrag, reading the same argument type from slot 2.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int OnEndDrag(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.UICenterOnChild self = (RENVEVIK.Extension.UICenterOnChild)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.BaseEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.BaseEventData>(l, 2, out a1);
			self.OnEndDrag(a1);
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
	static public int get_springStrength(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.UICenterOnChild self = (RENVEVIK.Extension.UICenterOnChild)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.springStrength);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_springStrength(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.UICenterOnChild self = (RENVEVIK.Extension.UICenterOnChild)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.springStrength=v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	/// <summary>
	/// checkDelegate turns the Lua function at slot 2 into an OnFinished delegate and returns an op
	/// code. 0 replaces the field, 1 adds to it and 2 removes from it. Any other code leaves
	/// onFinished unchanged, yet true is still pushed.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_onFinished(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.UICenterOnChild self = (RENVEVIK.Extension.UICenterOnChild)SLua.LuaObject.checkSelf(l);
			RENVEVIK.Extension.SpringPosition.OnFinished v;
			int op = SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onFinished=v;
			else if(op==1) self.onFinished+=v;
			else if(op==2) self.onFinished-=v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	
	/// <summary>
	/// Same op-code handling as set_onFinished, but for an OnCenterCallback stored in onCenter.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_onCenter(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.UICenterOnChild self = (RENVEVIK.Extension.UICenterOnChild)SLua.LuaObject.checkSelf(l);
			RENVEVIK.Extension.UICenterOnChild.OnCenterCallback v;
			int op = SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onCenter=v;
			else if(op==1) self.onCenter+=v;
			else if(op==2) self.onCenter-=v;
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
	static public int get_centeredObject(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.UICenterOnChild self = (RENVEVIK.Extension.UICenterOnChild)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, self.centeredObject);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	/// <summary>
	/// onFinished and onCenter are registered with a null getter, so they are write-only in Lua.
	/// centeredObject has a null setter, so it is read-only.
	/// </summary>
	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l,"XS.Extension.UICenterOnChild");
		SLua.LuaObject.addMember(l, Recenter);
		SLua.LuaObject.addMember(l, CenterOn);
		SLua.LuaObject.addMember(l, OnBeginDrag);
		SLua.LuaObject.addMember(l, OnEndDrag);
		SLua.LuaObject.addMember(l,"springStrength",get_springStrength,set_springStrength,true);
		SLua.LuaObject.addMember(l,"onFinished",null,set_onFinished,true);
		SLua.LuaObject.addMember(l,"onCenter",null,set_onCenter,true);
		SLua.LuaObject.addMember(l,"centeredObject",get_centeredObject,null,true);
		SLua.LuaObject.createTypeMetatable(l,null, typeof(RENVEVIK.Extension.UICenterOnChild),typeof(UnityEngine.MonoBehaviour));
	}
}
