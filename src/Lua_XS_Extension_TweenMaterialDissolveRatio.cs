/*
 * Gives Lua access to the TweenMaterialDissolveRatio component. Besides the float from, to and
 * value fields, it exposes dissolveRatioKeyName as a read-write string. Each wrapper takes self
 * from stack slot 1 (or, for Begin, positional arguments from slot 1), calls into the component,
 * and pushes a true flag before any returned value. Errors thrown during conversion or the call
 * are caught and routed through error. reg registers every member on the
 * XS.Extension.TweenMaterialDissolveRatio table. This type has no read-only cached member, so each
 * property there has both a getter and a setter.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_Extension_TweenMaterialDissolveRatio : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetStartToCurrentValue(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenMaterialDissolveRatio self=(RENVEVIK.Extension.TweenMaterialDissolveRatio)checkSelf(l);
			// Acts on the instance alone and returns only the status flag, so the Lua call yields
			// no value.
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
			RENVEVIK.Extension.TweenMaterialDissolveRatio self=(RENVEVIK.Extension.TweenMaterialDissolveRatio)checkSelf(l);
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
			// Static form: a GameObject, a float and the float target come from slots 1 to 3. For
			// example, Begin(go, 1.0, 0.0) gives a1=go, a2=1.0 and a3=0.0.
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			RENVEVIK.Extension.TweenMaterialDissolveRatio ret=RENVEVIK.Extension.TweenMaterialDissolveRatio.Begin(a1,a2,a3);
			// The flag comes first and the component second, which is why 2 is returned.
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
	static public int get_dissolveRatioKeyName(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenMaterialDissolveRatio self=(RENVEVIK.Extension.TweenMaterialDissolveRatio)checkSelf(l);
			pushValue(l,true);
			// The string is pushed as is, after the status flag.
			pushValue(l,self.dissolveRatioKeyName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_dissolveRatioKeyName(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenMaterialDissolveRatio self=(RENVEVIK.Extension.TweenMaterialDissolveRatio)checkSelf(l);
			System.String v;
			// The new key name comes from slot 2. The wrapper stores it without checking that any
			// material actually uses that key.
			checkType(l,2,out v);
			self.dissolveRatioKeyName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_from(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenMaterialDissolveRatio self=(RENVEVIK.Extension.TweenMaterialDissolveRatio)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.from);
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
			RENVEVIK.Extension.TweenMaterialDissolveRatio self=(RENVEVIK.Extension.TweenMaterialDissolveRatio)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The float from slot 2 replaces from directly. A conversion failure throws before the
			// assignment, leaving the old value.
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
			RENVEVIK.Extension.TweenMaterialDissolveRatio self=(RENVEVIK.Extension.TweenMaterialDissolveRatio)checkSelf(l);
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
			RENVEVIK.Extension.TweenMaterialDissolveRatio self=(RENVEVIK.Extension.TweenMaterialDissolveRatio)checkSelf(l);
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
	static public int get_value(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenMaterialDissolveRatio self=(RENVEVIK.Extension.TweenMaterialDissolveRatio)checkSelf(l);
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
			RENVEVIK.Extension.TweenMaterialDissolveRatio self=(RENVEVIK.Extension.TweenMaterialDissolveRatio)checkSelf(l);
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
		getTypeTable(l,"XS.Extension.TweenMaterialDissolveRatio");
		addMember(l,SetStartToCurrentValue);
		addMember(l,SetEndToCurrentValue);
		addMember(l,Begin_s);
		// Registered first among the properties, with both accessors and instance scope, so
		// scripts can retarget the key at run time.
		addMember(l,"dissolveRatioKeyName",get_dissolveRatioKeyName,set_dissolveRatioKeyName,true);
		addMember(l,"from",get_from,set_from,true);
		addMember(l,"to",get_to,set_to,true);
		addMember(l,"value",get_value,set_value,true);
		// Chaining to UITweener lets scripts use base tween members on this component without
		// separate wrappers.
		createTypeMetatable(l,null, typeof(RENVEVIK.Extension.TweenMaterialDissolveRatio),typeof(RENVEVIK.Extension.UITweener));
	}
}
