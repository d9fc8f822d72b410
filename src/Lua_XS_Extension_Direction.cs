/*
 * Registers the Direction enum members under XS.Extension.Direction, stored as their int values,
 * then pops the table off the Lua stack.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_Extension_Direction : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XS.Extension.Direction");
		addMember(l,(int)RENVEVIK.Extension.Direction.Toggle,"Toggle");
		addMember(l,(int)RENVEVIK.Extension.Direction.Forward,"Forward");
		addMember(l,(int)RENVEVIK.Extension.Direction.Reverse,"Reverse");
		LuaDLL.lua_pop(l,1);
	}
}
