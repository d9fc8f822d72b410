/*
 * Binds SpringPosition to Lua: a static Begin that takes a GameObject, a Vector3 and a float and
 * returns the component, plus target, strength and an onFinished callback. reg registers them
 * under XS.Extension.SpringPosition with MonoBehaviour as the parent.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_Extension_SpringPosition : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Begin_s(IntPtr l) {
		try{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			RENVEVIK.Extension.SpringPosition ret=RENVEVIK.Extension.SpringPosition.Begin(a1,a2,a3);
			pushValue(l,true);
			// Begin returns two values, so Lua receives the component it hands back and can keep
			// adjusting it.
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_target(IntPtr l) {
		try{
			RENVEVIK.Extension.SpringPosition self=(RENVEVIK.Extension.SpringPosition)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.target);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_target(IntPtr l) {
		try{
			RENVEVIK.Extension.SpringPosition self=(RENVEVIK.Extension.SpringPosition)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			// target is a Vector3 struct, so the assignment copies the numbers and no link to the
			// Lua value remains.
			self.target=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_strength(IntPtr l) {
		try{
			RENVEVIK.Extension.SpringPosition self=(RENVEVIK.Extension.SpringPosition)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.strength);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_strength(IntPtr l) {
		try{
			RENVEVIK.Extension.SpringPosition self=(RENVEVIK.Extension.SpringPosition)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.strength=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onFinished(IntPtr l) {
		try{
			RENVEVIK.Extension.SpringPosition self=(RENVEVIK.Extension.SpringPosition)checkSelf(l);
			RENVEVIK.Extension.SpringPosition.OnFinished v;
			// checkDelegate converts the Lua value into an OnFinished delegate and returns an
			// operation code: 0 replaces the handler, 1 adds to it and 2 removes from it. Any
			// other code leaves the handler unchanged but still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onFinished=v;
			else if(op==1) self.onFinished+=v;
			else if(op==2) self.onFinished-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.Extension.SpringPosition");
		addMember(l,Begin_s);
		addMember(l,"target",get_target,set_target,true);
		addMember(l,"strength",get_strength,set_strength,true);
		// The null getter makes onFinished write-only from Lua: scripts can set, add or remove
		// handlers but cannot read them back.
		addMember(l,"onFinished",null,set_onFinished,true);
		createTypeMetatable(l,null, typeof(RENVEVIK.Extension.SpringPosition),typeof(UnityEngine.MonoBehaviour));
	}
}
