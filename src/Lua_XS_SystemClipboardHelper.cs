/*
 * Lets Lua create a SystemClipboardHelper and call its static SetClipboardStringInfo with one
 * string.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_SystemClipboardHelper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.SystemClipboardHelper o;
			o=new RENVEVIK.SystemClipboardHelper();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetClipboardStringInfo_s(IntPtr l) {
		try {
			System.String a1;
			// The string comes from slot 1 because the call is static. No instance from the
			// constructor is needed.
			checkType(l,1,out a1);
			RENVEVIK.SystemClipboardHelper.SetClipboardStringInfo(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.SystemClipboardHelper");
		addMember(l,SetClipboardStringInfo_s);
		// The constructor takes no arguments and pushes the new helper after the success flag.
		createTypeMetatable(l,constructor, typeof(RENVEVIK.SystemClipboardHelper));
	}
}
