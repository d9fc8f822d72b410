/*
 * Publishes each DisableCondition member to Lua under XS.Extension.DisableCondition as its
 * underlying int value, keyed by the member name.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_Extension_DisableCondition : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XS.Extension.DisableCondition");
		addMember(l,(int)RENVEVIK.Extension.DisableCondition.DoNotDisable,"DoNotDisable");
		addMember(l,(int)RENVEVIK.Extension.DisableCondition.DisableAfterForward,"DisableAfterForward");
		addMember(l,(int)RENVEVIK.Extension.DisableCondition.DisableAfterReverse,"DisableAfterReverse");
		// Pops the enum table so it does not remain on the Lua stack after reg returns.
		LuaDLL.lua_pop(l,1);
	}
}
