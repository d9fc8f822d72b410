/*
 * Binds RENVEVIK.RoleConfigData.OneConfigData to Lua as XS.RoleConfigData.OneConfigData, with a
 * no-argument constructor and a getter and setter for each of five fields: action type, effect
 * prefab, bone, destroy time and audio clip. Every callback has the same shape. It fetches the
 * instance with checkSelf, reads or writes one field, pushes true as a success flag, and returns
 * the number of values it left on the stack. Any exception is caught and passed to error rather
 * than propagating out of the callback.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_RoleConfigData_OneConfigData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneConfigData o;
			o=new RENVEVIK.RoleConfigData.OneConfigData();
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
			RENVEVIK.RoleConfigData.OneConfigData self=(RENVEVIK.RoleConfigData.OneConfigData)checkSelf(l);
			pushValue(l,true);
			// The enum crosses to Lua as its integer value, so a member whose value is 3 reaches
			// the script as the number 3.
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
			RENVEVIK.RoleConfigData.OneConfigData self=(RENVEVIK.RoleConfigData.OneConfigData)checkSelf(l);
			RENVEVIK.ActionClipType v;
			// checkEnum turns the Lua value in slot 2 back into ActionClipType, the reverse of the
			// integer form get_actionType pushes.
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
	static public int get_effectPrefab(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneConfigData self=(RENVEVIK.RoleConfigData.OneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.effectPrefab);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_effectPrefab(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneConfigData self=(RENVEVIK.RoleConfigData.OneConfigData)checkSelf(l);
			UnityEngine.GameObject v;
			// The new prefab comes from slot 2 and replaces the stored reference.
			checkType(l,2,out v);
			self.effectPrefab=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_bone(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneConfigData self=(RENVEVIK.RoleConfigData.OneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bone);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_bone(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneConfigData self=(RENVEVIK.RoleConfigData.OneConfigData)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.bone=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_destroyTime(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneConfigData self=(RENVEVIK.RoleConfigData.OneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.destroyTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_destroyTime(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneConfigData self=(RENVEVIK.RoleConfigData.OneConfigData)checkSelf(l);
			float v;
			// destroyTime arrives as a Lua number and is stored as a float, so a value such as 1.5
			// keeps its fraction, and this setter does no range check.
			checkType(l,2,out v);
			self.destroyTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_audioClip(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneConfigData self=(RENVEVIK.RoleConfigData.OneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.audioClip);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_audioClip(IntPtr l) {
		try {
			RENVEVIK.RoleConfigData.OneConfigData self=(RENVEVIK.RoleConfigData.OneConfigData)checkSelf(l);
			UnityEngine.AudioClip v;
			checkType(l,2,out v);
			self.audioClip=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.RoleConfigData.OneConfigData");
		// Each addMember call pairs a getter and a setter under one Lua field name, and the
		// trailing true registers the field as an instance member.
		addMember(l,"actionType",get_actionType,set_actionType,true);
		addMember(l,"effectPrefab",get_effectPrefab,set_effectPrefab,true);
		addMember(l,"bone",get_bone,set_bone,true);
		addMember(l,"destroyTime",get_destroyTime,set_destroyTime,true);
		addMember(l,"audioClip",get_audioClip,set_audioClip,true);
		// Because a constructor is passed, Lua can create instances by calling the type table, and
		// unlike the RoleConfigData binding no parent type is given.
		createTypeMetatable(l,constructor, typeof(RENVEVIK.RoleConfigData.OneConfigData));
	}
}
