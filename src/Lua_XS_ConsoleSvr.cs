using System;
using UnityEngine.Scripting;

// This file is automatically script generated. Please do not edit manually!

[Preserve]
public class Lua_XS_ConsoleSvr : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int ReadConsoleString_s(IntPtr l) {
		try {
			System.String o;
			o=RENVEVIK.ConsoleSvr.ReadConsoleString();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.ConsoleSvr");
		addMember(l,ReadConsoleString_s);
		createTypeMetatable(l,null, typeof(RENVEVIK.ConsoleSvr),typeof(UnityEngine.MonoBehaviour));
	}
}
