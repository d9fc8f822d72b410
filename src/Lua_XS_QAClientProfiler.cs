/*
 * Registers QAClientProfiler as a Lua type with no members, no constructor and no base type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_QAClientProfiler : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.QAClientProfiler");
		createTypeMetatable(l,null, typeof(RENVEVIK.QAClientProfiler));
	}
}
