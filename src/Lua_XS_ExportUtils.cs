/*
 * Exposes XS.ExportUtils to Lua with a parameterless constructor and a static BindAtGame call that
 * takes no arguments and returns only the status.
 */
using UnityEngine.Scripting;
using System;
using SLua;
[Preserve]
public class Lua_XS_ExportUtils : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.ExportUtils o;
			o=new RENVEVIK.ExportUtils();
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
	static public int BindAtGame_s(IntPtr l) {
		try {
			RENVEVIK.ExportUtils.BindAtGame();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.ExportUtils");
		addMember(l,BindAtGame_s);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.ExportUtils));
	}
}
