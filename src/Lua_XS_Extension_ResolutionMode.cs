/*
 * Publishes the ResolutionMode members as integers under XS.Extension.ResolutionMode, keyed by
 * name, then pops the enum table from the Lua stack.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_Extension_ResolutionMode : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XS.Extension.ResolutionMode");
		addMember(l,(int)RENVEVIK.Extension.ResolutionMode.None,"None");
		addMember(l,(int)RENVEVIK.Extension.ResolutionMode.PerSegment,"PerSegment");
		addMember(l,(int)RENVEVIK.Extension.ResolutionMode.PerLine,"PerLine");
		LuaDLL.lua_pop(l,1);
	}
}
