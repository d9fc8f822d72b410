/*
 * Binds RENVEVIK.RoleConfigData.OneShotConfigData to Lua as XS.RoleConfigData.OneShotConfigData,
 * with a default constructor and read and write access to its action type and its shot point
 * transform. It follows the same pattern as the other config bindings. checkSelf fetches the
 * instance, a leading true marks success, and any exception goes to error.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_RoleConfigData_OneShotConfigData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneShotConfigData o;
			o=new RENVEVIK.RoleConfigData.OneShotConfigData();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_actionType(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneShotConfigData self=(RENVEVIK.RoleConfigData.OneShotConfigData)checkSelf(l);
			pushValue(l,true);
			// As in OneConfigData, the action type is pushed as its integer value and not as a
			// name.
			pushEnum(l,(int)self.actionType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_actionType(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneShotConfigData self=(RENVEVIK.RoleConfigData.OneShotConfigData)checkSelf(l);
			RENVEVIK.ActionClipType v;
			checkEnum(l,2,out v);
			self.actionType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_shotPoint(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneShotConfigData self=(RENVEVIK.RoleConfigData.OneShotConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shotPoint);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_shotPoint(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneShotConfigData self=(RENVEVIK.RoleConfigData.OneShotConfigData)checkSelf(l);
			UnityEngine.Transform v;
			// Slot 1 holds the instance being changed, and slot 2 holds the Transform that becomes
			// its new shot point.
			checkType(l,2,out v);
			self.shotPoint=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.RoleConfigData.OneShotConfigData");
		addMember(l,"actionType",get_actionType,set_actionType,true);
		addMember(l,"shotPoint",get_shotPoint,set_shotPoint,true);
		// The constructor is registered here, so Lua scripts can build these objects directly and
		// set both fields afterwards.
		createTypeMetatable(l,constructor, typeof(RENVEVIK.RoleConfigData.OneShotConfigData));
	}
}
