/*
 * Publishes the Horizontal and Vertical values to Lua as named integers under
 * XS.Extension.UIWrapContent.Direction.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_Extension_UIWrapContent_Direction : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XS.Extension.UIWrapContent.Direction");
		addMember(l,(int)RENVEVIK.Extension.UIWrapContent.Direction.Horizontal,"Horizontal");
		addMember(l,(int)RENVEVIK.Extension.UIWrapContent.Direction.Vertical,"Vertical");
		// Pops the enum table that getEnumTable left on the stack.
		LuaDLL.lua_pop(l,1);
	}
}
