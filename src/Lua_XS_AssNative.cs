/*
 * Lets Lua create an AssNative with its parameterless constructor and call its static loop method.
 * reg registers both under XS.AssNative.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_AssNative : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.AssNative o;
			o=new RENVEVIK.AssNative();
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
	static public int loop_s(IntPtr l) {
		try {
			RENVEVIK.AssNative.loop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.AssNative");
		addMember(l,loop_s);
		// Passing constructor here is what lets Lua call the type to build a new instance.
		createTypeMetatable(l,constructor, typeof(RENVEVIK.AssNative));
	}
}
