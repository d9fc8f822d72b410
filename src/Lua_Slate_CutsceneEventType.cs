/*
 * Publishes the two Slate.CutsceneEventType values to Lua as named integers, then pops the enum
 * table off the stack.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_Slate_CutsceneEventType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"Slate.CutsceneEventType");
		addMember(l,(int)Slate.CutsceneEventType.OnCutsceneStarted,"OnCutsceneStarted");
		addMember(l,(int)Slate.CutsceneEventType.OnCutsceneStopped,"OnCutsceneStopped");
		LuaDLL.lua_pop(l,1);
	}
}
