/*
 * Exposes two float fields of a FakeShadowFadeBehaviour, fadeBaseHeight and fadeTotalHeight, to
 * Lua as read-write instance properties. Each getter pushes the success flag and then the value,
 * and returns 2. Each setter reads a float from slot 2, stores it and returns only the flag.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_FakeShadowFadeBehaviour : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_fadeBaseHeight(IntPtr l) {
		try{
			RENVEVIK.FakeShadowFadeBehaviour self=(RENVEVIK.FakeShadowFadeBehaviour)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fadeBaseHeight);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_fadeBaseHeight(IntPtr l) {
		try{
			RENVEVIK.FakeShadowFadeBehaviour self=(RENVEVIK.FakeShadowFadeBehaviour)checkSelf(l);
			System.Single v;
			// The Lua value is converted to Single. If the conversion throws, the field is left
			// unchanged and the catch reports the error to Lua.
			checkType(l,2,out v);
			self.fadeBaseHeight=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_fadeTotalHeight(IntPtr l) {
		try{
			RENVEVIK.FakeShadowFadeBehaviour self=(RENVEVIK.FakeShadowFadeBehaviour)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fadeTotalHeight);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_fadeTotalHeight(IntPtr l) {
		try{
			RENVEVIK.FakeShadowFadeBehaviour self=(RENVEVIK.FakeShadowFadeBehaviour)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.fadeTotalHeight=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.FakeShadowFadeBehaviour");
		addMember(l,"fadeBaseHeight",get_fadeBaseHeight,set_fadeBaseHeight,true);
		addMember(l,"fadeTotalHeight",get_fadeTotalHeight,set_fadeTotalHeight,true);
		// FakeShadowsBehaviour is given as the base type, so Lua objects of this type are linked
		// to that type's metatable as well.
		createTypeMetatable(l,null, typeof(RENVEVIK.FakeShadowFadeBehaviour),typeof(RENVEVIK.FakeShadowsBehaviour));
	}
}
