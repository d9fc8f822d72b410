/*
 * Lets Lua drive a RandomAnimLoop component. Lua can call PlayOnce, PlayStepByStep or HasAction
 * with string arguments, Resume with a Lua function, and Stop, and can read or replace its
 * animationList. Methods that return a value push it after the success flag, so Lua receives two
 * results. Methods without a result push only the flag. animationList crosses as a
 * List<AnimatInfo>, and the setter rejects a value that cannot be converted to that list type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_RandomAnimLoop : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PlayOnce(IntPtr l) {
		try {
			RENVEVIK.RandomAnimLoop self=(RENVEVIK.RandomAnimLoop)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Whatever PlayOnce returns is pushed back as the second result.
			var ret=self.PlayOnce(a1);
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
	static public int PlayStepByStep(IntPtr l) {
		try {
			RENVEVIK.RandomAnimLoop self=(RENVEVIK.RandomAnimLoop)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			// The strings from slots 2 and 3 are passed to PlayStepByStep in that order.
			var ret=self.PlayStepByStep(a1,a2);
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
	static public int HasAction(IntPtr l) {
		try {
			RENVEVIK.RandomAnimLoop self=(RENVEVIK.RandomAnimLoop)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.HasAction(a1);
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
	static public int Resume(IntPtr l) {
		try {
			RENVEVIK.RandomAnimLoop self=(RENVEVIK.RandomAnimLoop)checkSelf(l);
			SLua.LuaFunction a1;
			// The Lua function is passed as a LuaFunction object, not converted into a delegate
			// the way the other callback wrappers do.
			checkType(l,2,out a1);
			self.Resume(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Stop(IntPtr l) {
		try {
			RENVEVIK.RandomAnimLoop self=(RENVEVIK.RandomAnimLoop)checkSelf(l);
			self.Stop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_animationList(IntPtr l) {
		try {
			RENVEVIK.RandomAnimLoop self=(RENVEVIK.RandomAnimLoop)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.animationList);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_animationList(IntPtr l) {
		try {
			RENVEVIK.RandomAnimLoop self=(RENVEVIK.RandomAnimLoop)checkSelf(l);
			System.Collections.Generic.List<RENVEVIK.AnimatInfo> v;
			// The Lua value in slot 2 must convert to List<AnimatInfo> before the field is
			// replaced. If the conversion fails, the old list stays.
			checkType(l,2,out v);
			self.animationList=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.RandomAnimLoop");
		addMember(l,PlayOnce);
		addMember(l,PlayStepByStep);
		addMember(l,HasAction);
		addMember(l,Resume);
		addMember(l,Stop);
		// true makes animationList an instance property reached as obj.animationList.
		addMember(l,"animationList",get_animationList,set_animationList,true);
		createTypeMetatable(l,null, typeof(RENVEVIK.RandomAnimLoop),typeof(UnityEngine.MonoBehaviour));
	}
}
