/*
 * Registers CustomZip with Lua as a type name only, with no members and no constructor.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_CustomZip : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.CustomZip");
		createTypeMetatable(l,null, typeof(RENVEVIK.CustomZip));
	}
}
