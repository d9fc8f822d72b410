/*
 * Registers BloomIntensityValueChanger for Lua with no members of its own and no constructor; its
 * fields are reached through the CurveValueChangerBase parent binding.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_PostProcessing_BloomIntensityValueChanger : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.PostProcessing.BloomIntensityValueChanger");
		createTypeMetatable(l,null, typeof(RENVEVIK.PostProcessing.BloomIntensityValueChanger),typeof(RENVEVIK.PostProcessing.CurveValueChangerBase));
	}
}
