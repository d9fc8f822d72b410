/*
 * Exposes TweenTransform to SLua as XS.Extension.TweenTransform. Only a static Begin and the from
 * and to fields are bound directly. UITweener, set as the parent in reg, supplies the rest of the
 * members Lua can reach.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_Extension_TweenTransform : LuaObject {
	/// <summary>
	/// Reads four arguments from slots 1 to 4: a GameObject, a float and two Transforms, passed to
	/// Begin in that order. Returns true and the new tween.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Begin_s(IntPtr l) {
		try{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			UnityEngine.Transform a3;
			checkType(l,3,out a3);
			UnityEngine.Transform a4;
			checkType(l,4,out a4);
			RENVEVIK.Extension.TweenTransform ret=RENVEVIK.Extension.TweenTransform.Begin(a1,a2,a3,a4);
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
			RENVEVIK.Extension.TweenTransform self=(RENVEVIK.Extension.TweenTransform)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.from);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// from holds a Transform, which is a reference type. The assignment stores the object Lua
	/// passed, not a snapshot of it, so later changes to that Transform are visible through the
	/// field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_from(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenTransform self=(RENVEVIK.Extension.TweenTransform)checkSelf(l);
			UnityEngine.Transform v;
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
			RENVEVIK.Extension.TweenTransform self=(RENVEVIK.Extension.TweenTransform)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.to);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// to takes a Transform from slot 2, the same way as from.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_to(IntPtr l) {
		try{
			RENVEVIK.Extension.TweenTransform self=(RENVEVIK.Extension.TweenTransform)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.to=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.Extension.TweenTransform");
		addMember(l,Begin_s);
		addMember(l,"from",get_from,set_from,true);
		addMember(l,"to",get_to,set_to,true);
		createTypeMetatable(l,null, typeof(RENVEVIK.Extension.TweenTransform),typeof(RENVEVIK.Extension.UITweener));
	}
}
