/*
 * Binds NativeiOSUtil to Lua as XS.NativeiOSUtil, passing Lua strings to its static calls and
 * returning any boolean or string result. Static callbacks have no self, so their first argument
 * sits in stack slot 1. reg also supplies a constructor, so Lua can create instances even though
 * every registered function is static.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_NativeiOSUtil : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.NativeiOSUtil o;
			o=new RENVEVIK.NativeiOSUtil();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CallMethod_s(IntPtr l) {
		try {
			System.String a1;
			// Slot 1 holds the first argument here, not an object, because CallMethod is static.
			checkType(l,1,out a1);
			RENVEVIK.NativeiOSUtil.CallMethod(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CallMethodWithJson_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Both strings are checked before the call, so a bad second argument stops the call
			// before it reaches native code.
			RENVEVIK.NativeiOSUtil.CallMethodWithJson(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CallReturnBoolean_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=RENVEVIK.NativeiOSUtil.CallReturnBoolean(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int CallReturnString_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=RENVEVIK.NativeiOSUtil.CallReturnString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int InitGarnorexSDKLua_s(IntPtr l) {
		try {
			// Takes no arguments from Lua and returns only the success flag.
			RENVEVIK.NativeiOSUtil.InitEjoySDKLua();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.NativeiOSUtil");
		// The _s suffix marks each of these as a static function. Registration drops the suffix,
		// so Lua calls them by their plain names, such as CallMethod.
		addMember(l,CallMethod_s);
		addMember(l,CallMethodWithJson_s);
		addMember(l,CallReturnBoolean_s);
		addMember(l,CallReturnString_s);
		addMember(l,InitGarnorexSDKLua_s);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.NativeiOSUtil));
	}
}
