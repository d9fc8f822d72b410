/*
 * Fills the Lua enum table XS.Extension.UITweener.Style with Once, Loop and PingPong as int
 * values, then pops it.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_Extension_UITweener_Style : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"XS.Extension.UITweener.Style");
		addMember(l,(int)RENVEVIK.Extension.UITweener.Style.Once,"Once");
		addMember(l,(int)RENVEVIK.Extension.UITweener.Style.Loop,"Loop");
		addMember(l,(int)RENVEVIK.Extension.UITweener.Style.PingPong,"PingPong");
		LuaDLL.lua_pop(l,1);
	}
}
