/*
 * Lets Lua install an event handler on a RoleActionEvent component by passing a Lua function.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_RoleActionEvent : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int setEventHandler(IntPtr l) {
		try {
			RENVEVIK.RoleActionEvent self=(RENVEVIK.RoleActionEvent)checkSelf(l);
			RENVEVIK.RoleActionEvent.actionEventHandler a1;
			// LuaDelegation wraps the Lua function from slot 2 as an actionEventHandler delegate
			// before setEventHandler receives it.
			LuaDelegation.checkDelegate(l,2,out a1);
			self.setEventHandler(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.RoleActionEvent");
		addMember(l,setEventHandler);
		createTypeMetatable(l,null, typeof(RENVEVIK.RoleActionEvent),typeof(UnityEngine.MonoBehaviour));
	}
}
