/*
 * Maps each EnableCondition member to its int value under XS.Extension.EnableCondition, so Lua
 * sees plain integers keyed by member name; the final pop clears the table from the stack.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_Extension_EnableCondition : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XS.Extension.EnableCondition");
		addMember(l,(int)RENVEVIK.Extension.EnableCondition.DoNothing,"DoNothing");
		addMember(l,(int)RENVEVIK.Extension.EnableCondition.EnableThenPlay,"EnableThenPlay");
		addMember(l,(int)RENVEVIK.Extension.EnableCondition.IgnoreDisabledState,"IgnoreDisabledState");
		LuaDLL.lua_pop(l,1);
	}
}
