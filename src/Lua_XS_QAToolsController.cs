/*
 * Registers QAToolsController as a Lua type with no members, no constructor and no base type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_QAToolsController : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.QAToolsController");
		createTypeMetatable(l,null, typeof(RENVEVIK.QAToolsController));
	}
}
