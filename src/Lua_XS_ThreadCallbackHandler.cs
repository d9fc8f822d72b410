/*
 * Registers ThreadCallbackHandler for Lua with no members of its own and MonoBehaviour as its base
 * type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_ThreadCallbackHandler : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.ThreadCallbackHandler");
		createTypeMetatable(l,null, typeof(RENVEVIK.ThreadCallbackHandler),typeof(UnityEngine.MonoBehaviour));
	}
}
