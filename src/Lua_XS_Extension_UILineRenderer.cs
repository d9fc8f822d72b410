/*
 * Registers XS.Extension.UILineRenderer with no members of its own, so Lua reaches members through
 * its parent, UIPrimitiveBase.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_Extension_UILineRenderer : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.Extension.UILineRenderer");
		createTypeMetatable(l,null, typeof(RENVEVIK.Extension.UILineRenderer),typeof(RENVEVIK.Extension.UIPrimitiveBase));
	}
}
