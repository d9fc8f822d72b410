/*
 * Registers RENVEVIK.InitBattleCamera in Lua as "XS.InitBattleCamera" with no members of its own,
 * only the MonoBehaviour parent link.
 */
using System;
using SLua;
using UnityEngine;
using RENVEVIK;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_InitBattleCamera : LuaObject {
	public Lua_XS_InitBattleCamera() {
	}

	[UnityEngine.Scripting.Preserve]
	public static void reg(IntPtr l) {
		getTypeTable(l,"XS.InitBattleCamera");
		createTypeMetatable(l,null, typeof(RENVEVIK.InitBattleCamera),typeof(UnityEngine.MonoBehaviour));
	}
}
