using System;
using UnityEngine.Scripting;

// This file is automatically script generated. Please do not edit manually!

[Preserve]
public class Lua_XS_CurveWrapper : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.CurveWrapper o;
			System.Int32 a1;
			checkType(l,2,out a1);
			RENVEVIK.CurveWrapper.t_onValue a2;
			SLua.LuaDelegation.checkDelegate(l,3,out a2);
			o=new RENVEVIK.CurveWrapper(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int SetRepeat(IntPtr l) {
		try {
			RENVEVIK.CurveWrapper self=(RENVEVIK.CurveWrapper)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.SetRepeat(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int addLinearKeyFrame(IntPtr l) {
		try {
			RENVEVIK.CurveWrapper self=(RENVEVIK.CurveWrapper)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single[] a2;
			checkArray(l,3,out a2);
			self.addLinearKeyFrame(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int addLinearKeyFrame_d(IntPtr l) {
		try {
			RENVEVIK.CurveWrapper self=(RENVEVIK.CurveWrapper)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single[] a2;
			checkArray(l,3,out a2);
			self.addLinearKeyFrame_d(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int addKeyFrame(IntPtr l) {
		try {
			RENVEVIK.CurveWrapper self=(RENVEVIK.CurveWrapper)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single[] a2;
			checkArray(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			self.addKeyFrame(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int addKeyFrame_d(IntPtr l) {
		try {
			RENVEVIK.CurveWrapper self=(RENVEVIK.CurveWrapper)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single[] a2;
			checkArray(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			self.addKeyFrame_d(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int SetValue(IntPtr l) {
		try {
			RENVEVIK.CurveWrapper self=(RENVEVIK.CurveWrapper)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetValue(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int get_dRepeatCnt(IntPtr l) {
		try {
			RENVEVIK.CurveWrapper self=(RENVEVIK.CurveWrapper)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dRepeatCnt);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int get_dDuration(IntPtr l) {
		try {
			RENVEVIK.CurveWrapper self=(RENVEVIK.CurveWrapper)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dDuration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int get_dOneDuration(IntPtr l) {
		try {
			RENVEVIK.CurveWrapper self=(RENVEVIK.CurveWrapper)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dOneDuration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.CurveWrapper");
		addMember(l,SetRepeat);
		addMember(l,addLinearKeyFrame);
		addMember(l,addLinearKeyFrame_d);
		addMember(l,addKeyFrame);
		addMember(l,addKeyFrame_d);
		addMember(l,SetValue);
		addMember(l,"dRepeatCnt",get_dRepeatCnt,null,true);
		addMember(l,"dDuration",get_dDuration,null,true);
		addMember(l,"dOneDuration",get_dOneDuration,null,true);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.CurveWrapper));
	}
}
