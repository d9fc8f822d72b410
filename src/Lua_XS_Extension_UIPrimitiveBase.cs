/*
 * Registers XS.Extension.UIPrimitiveBase with no members and links it to MonoBehaviour, so
 * bindings that name it as parent, such as UILineRenderer, inherit through it.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_Extension_UIPrimitiveBase : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.Extension.UIPrimitiveBase");
		createTypeMetatable(l,null, typeof(RENVEVIK.Extension.UIPrimitiveBase),typeof(UnityEngine.MonoBehaviour));
	}
}
