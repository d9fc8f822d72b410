/*
 * Registers RadialBlurFactorValueChanger for Lua with no members of its own, naming
 * CurveValueChangerBase as its base type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_PostProcessing_RadialBlurFactorValueChanger : LuaObject {
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.PostProcessing.RadialBlurFactorValueChanger");
		createTypeMetatable(l,null, typeof(RENVEVIK.PostProcessing.RadialBlurFactorValueChanger),typeof(RENVEVIK.PostProcessing.CurveValueChangerBase));
	}
}
