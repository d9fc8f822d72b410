/*
 * Binds the TweenFOV component for Lua scripts, where from, to and value all travel as
 * single-precision floats rather than structs. Wrappers convert stack slots with checkType, act on
 * the component and report success by pushing true before any result. The reg method builds the
 * Lua type table under the name XS.Extension.TweenFOV and links it to UITweener. cachedCamera is
 * the only member exposed without a setter.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_Extension_TweenFOV : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetStartToCurrentValue(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenFOV self=(RENVEVIK.Extension.TweenFOV)checkSelf(l);
			// The call acts on the instance's own state. The wrapper adds nothing but the status
			// flag.
			self.SetStartToCurrentValue();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetEndToCurrentValue(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenFOV self=(RENVEVIK.Extension.TweenFOV)checkSelf(l);
			self.SetEndToCurrentValue();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Begin_s(IntPtr l) {
		try{
			UnityEngine.GameObject a1;
			// Begin takes a GameObject, a float and a float target, read from stack slots 1 to 3
			// in that order. For example, Begin(go, 0.5, 60) gives a1=go, a2=0.5 and a3=60.
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			RENVEVIK.Extension.TweenFOV ret=RENVEVIK.Extension.TweenFOV.Begin(a1,a2,a3);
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
	static public int get_from(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenFOV self=(RENVEVIK.Extension.TweenFOV)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.from);
			// A return count of 2 tells Lua to take the status flag and the field value from the
			// top of the stack.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_from(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenFOV self=(RENVEVIK.Extension.TweenFOV)checkSelf(l);
			System.Single v;
			// Slot 2 holds the assigned number, because slot 1 is the instance that checkSelf
			// reads.
			checkType(l,2,out v);
			self.from=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_to(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenFOV self=(RENVEVIK.Extension.TweenFOV)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.to);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_to(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenFOV self=(RENVEVIK.Extension.TweenFOV)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.to=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_cachedCamera(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenFOV self=(RENVEVIK.Extension.TweenFOV)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cachedCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_value(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenFOV self=(RENVEVIK.Extension.TweenFOV)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.value);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_value(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenFOV self=(RENVEVIK.Extension.TweenFOV)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.value=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// The string given here is the name Lua code uses to reach the type, independent of the C#
		// namespace.
		getTypeTable(l,"XS.Extension.TweenFOV");
		addMember(l,SetStartToCurrentValue);
		addMember(l,SetEndToCurrentValue);
		addMember(l,Begin_s);
		addMember(l,"from",get_from,set_from,true);
		addMember(l,"to",get_to,set_to,true);
		// Passing null as the setter leaves cachedCamera readable but not assignable from Lua.
		addMember(l,"cachedCamera",get_cachedCamera,null,true);
		addMember(l,"value",get_value,set_value,true);
		createTypeMetatable(l,null, typeof(RENVEVIK.Extension.TweenFOV),typeof(RENVEVIK.Extension.UITweener));
	}
}
