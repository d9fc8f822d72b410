using System;
using UnityEngine.Scripting;

// This file is automatically script generated. Please do not edit manually!

[Preserve]
public class Lua_XS_CreateRoleFakeShadowsBehaviour : SLua.LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.CreateRoleFakeShadowsBehaviour");
		createTypeMetatable(l,null, typeof(RENVEVIK.CreateRoleFakeShadowsBehaviour),typeof(RENVEVIK.FakeShadowsBehaviour));
	}
}
