/*
 * Creates the Lua enum table XS.Extension.UILineRenderer.JoinType, then pops it off the stack.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_Extension_UILineRenderer_JoinType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XS.Extension.UILineRenderer.JoinType");
		LuaDLL.lua_pop(l,1);
	}
}
