using System;
using UnityEngine.Scripting;

// This file is automatically script generated. Please do not edit manually!

[Preserve]
public class Lua_XS_CurveData : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.CurveData o;
			o=new RENVEVIK.CurveData();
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
	static public int CreateAnimationCurve_s(IntPtr l) {
		try {
			System.Single[] a1;
			checkArray(l,1,out a1);
			UnityEngine.AnimationCurve o;
			o=RENVEVIK.CurveData.CreateAnimationCurve(a1);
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
	static public int Evaluate_s(IntPtr l) {
		try {
			UnityEngine.AnimationCurve[] a1;
			checkArray(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single[] o;
			o=RENVEVIK.CurveData.Evaluate(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.CurveData");
		addMember(l,CreateAnimationCurve_s);
		addMember(l,Evaluate_s);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.CurveData));
	}
}
