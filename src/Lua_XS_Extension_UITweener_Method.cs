/*
 * Builds the Lua enum table XS.Extension.UITweener.Method, mapping each name to the int value of
 * the matching C# member, then pops the table from the stack.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_Extension_UITweener_Method : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XS.Extension.UITweener.Method");
		addMember(l,(int)RENVEVIK.Extension.UITweener.Method.Linear,"Linear");
		addMember(l,(int)RENVEVIK.Extension.UITweener.Method.EaseIn,"EaseIn");
		addMember(l,(int)RENVEVIK.Extension.UITweener.Method.EaseOut,"EaseOut");
		addMember(l,(int)RENVEVIK.Extension.UITweener.Method.EaseInOut,"EaseInOut");
		LuaDLL.lua_pop(l,1);
	}
}
