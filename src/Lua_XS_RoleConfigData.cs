/*
 * Exposes RENVEVIK.RoleConfigData components to Lua under the name XS.RoleConfigData. Each
 * callback takes the component instance from the Lua stack with checkSelf, reads any further
 * argument from stack slot 2, and calls into the component. It pushes true ahead of any results so
 * the Lua side can tell success from the error path in the catch block. Lua can reach none of
 * these callbacks until reg has run.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_RoleConfigData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int getOneConfigData(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData self=(RENVEVIK.RoleConfigData)checkSelf(l);
			RENVEVIK.ActionClipType a1;
			// Slot 1 holds self, so the action type is read from slot 2 and converted to
			// ActionClipType.
			checkEnum(l,2,out a1);
			var ret=self.getOneConfigData(a1);
			pushValue(l,true);
			pushValue(l,ret);
			// The 2 counts what was pushed: the success flag, then the value returned for that
			// action type.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int getShotPoint(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData self=(RENVEVIK.RoleConfigData)checkSelf(l);
			RENVEVIK.ActionClipType a1;
			checkEnum(l,2,out a1);
			var ret=self.getShotPoint(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_defaultShotPoint(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData self=(RENVEVIK.RoleConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.defaultShotPoint);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_defaultShotPoint(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData self=(RENVEVIK.RoleConfigData)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.defaultShotPoint=v;
			pushValue(l,true);
			// Setters push only the success flag, so they return 1 where getters return 2.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.RoleConfigData");
		addMember(l,getOneConfigData);
		addMember(l,getShotPoint);
		addMember(l,"defaultShotPoint",get_defaultShotPoint,set_defaultShotPoint,true);
		// A null constructor leaves Lua no way to create this component through the type table,
		// and MonoBehaviour is named as its parent type.
		createTypeMetatable(l,null, typeof(RENVEVIK.RoleConfigData),typeof(UnityEngine.MonoBehaviour));
	}
}
