/*
 * Registers UIPrefabContainer for Lua as a MonoBehaviour-derived type with no members of its own
 * and no constructor.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_UIPrefabContainer : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.UIPrefabContainer");
		createTypeMetatable(l,null, typeof(RENVEVIK.UIPrefabContainer),typeof(UnityEngine.MonoBehaviour));
	}
}
