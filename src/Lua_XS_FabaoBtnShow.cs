/*
 * Lets Lua drive a FabaoBtnShow component. Lua can forward pointer down, up, exit and enter events
 * to it, install a press callback with an integer, and read or write its WaiteTime double. Each
 * wrapper takes the component from stack slot 1 and its arguments from slot 2 on. It pushes true
 * ahead of any result and returns how many values it pushed, so Lua sees a success flag first. Any
 * exception goes to error(l,e) instead of escaping the native callback. reg builds the
 * XS.FabaoBtnShow table from these wrappers.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_FabaoBtnShow : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnPointerDown(IntPtr l) {
		try{
			RENVEVIK.FabaoBtnShow self=(RENVEVIK.FabaoBtnShow)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerDown(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnPointerUp(IntPtr l) {
		try{
			RENVEVIK.FabaoBtnShow self=(RENVEVIK.FabaoBtnShow)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerUp(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnPointerExit(IntPtr l) {
		try{
			RENVEVIK.FabaoBtnShow self=(RENVEVIK.FabaoBtnShow)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerExit(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnPointerEnter(IntPtr l) {
		try{
			RENVEVIK.FabaoBtnShow self=(RENVEVIK.FabaoBtnShow)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerEnter(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int setPressFunc(IntPtr l) {
		try{
			RENVEVIK.FabaoBtnShow self=(RENVEVIK.FabaoBtnShow)checkSelf(l);
			RENVEVIK.FabaoBtnShow.OnPressHanlder a1;
			// The Lua function in slot 2 is converted into an OnPressHanlder delegate, and the
			// integer in slot 3 is passed alongside it.
			LuaDelegation.checkDelegate(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.setPressFunc(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_WaiteTime(IntPtr l) {
		try{
			RENVEVIK.FabaoBtnShow self=(RENVEVIK.FabaoBtnShow)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.WaiteTime);
			// Two values go back: the success flag, then WaiteTime.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_WaiteTime(IntPtr l) {
		try{
			RENVEVIK.FabaoBtnShow self=(RENVEVIK.FabaoBtnShow)checkSelf(l);
			System.Double v;
			checkType(l,2,out v);
			self.WaiteTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.FabaoBtnShow");
		addMember(l,OnPointerDown);
		addMember(l,OnPointerUp);
		addMember(l,OnPointerExit);
		addMember(l,OnPointerEnter);
		addMember(l,setPressFunc);
		// true registers WaiteTime as an instance property, so Lua reads and writes obj.WaiteTime
		// through these two wrappers.
		addMember(l,"WaiteTime",get_WaiteTime,set_WaiteTime,true);
		// Because no constructor is given, Lua cannot create the component. MonoBehaviour is named
		// as its base type.
		createTypeMetatable(l,null, typeof(RENVEVIK.FabaoBtnShow),typeof(UnityEngine.MonoBehaviour));
	}
}
