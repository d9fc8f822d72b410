/*
 * Exposes RENVEVIK.Extension.UICenterOnClick to Lua as XS.Extension.UICenterOnClick, with
 * MonoBehaviour as its base type. The only member is OnPointerClick, which lets Lua hand a pointer
 * event to the component as if it had been clicked.
 */
using RENVEVIK.Extension;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[UnityEngine.Scripting.PreserveAttribute]
public class Lua_XS_Extension_UICenterOnClick : SLua.LuaObject
{
	
	/// <summary>
	/// Reads PointerEventData from slot 2, since slot 1 is the receiver, forwards it, and returns
	/// only the status flag.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int OnPointerClick(System.IntPtr l)
	{
		try
		{
			RENVEVIK.Extension.UICenterOnClick self = (RENVEVIK.Extension.UICenterOnClick)SLua.LuaObject.checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			SLua.LuaObject.checkType<UnityEngine.EventSystems.PointerEventData>(l, 2, out a1);
			self.OnPointerClick(a1);
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);;
		}
	}

	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l,"XS.Extension.UICenterOnClick");
		SLua.LuaObject.addMember(l, OnPointerClick);
		SLua.LuaObject.createTypeMetatable(l,null, typeof(RENVEVIK.Extension.UICenterOnClick),typeof(UnityEngine.MonoBehaviour));
	}
}
