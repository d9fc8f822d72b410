/*
 * Exposes CurveValueChangerBase to Lua as XS.PostProcessing.CurveValueChangerBase. Lua gets
 * read-write access to its animation curve, time length, value boost, play mode and
 * PostProcessingBehaviour reference. Each getter pushes a success flag and then the field. Each
 * setter reads the new value from slot 2, assigns it, and pushes only the flag. Bindings that name
 * this type as their parent, such as BloomIntensityValueChanger, reach these properties through
 * it.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_PostProcessing_CurveValueChangerBase : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_curve(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.CurveValueChangerBase self=(RENVEVIK.PostProcessing.CurveValueChangerBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.curve);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_curve(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.CurveValueChangerBase self=(RENVEVIK.PostProcessing.CurveValueChangerBase)checkSelf(l);
			UnityEngine.AnimationCurve v;
			// checkType converts slot 2 to an AnimationCurve before the field is touched, so the
			// assignment only runs once conversion has returned.
			checkType(l,2,out v);
			self.curve=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_timeLength(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.CurveValueChangerBase self=(RENVEVIK.PostProcessing.CurveValueChangerBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.timeLength);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_timeLength(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.CurveValueChangerBase self=(RENVEVIK.PostProcessing.CurveValueChangerBase)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.timeLength=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_valueBoost(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.CurveValueChangerBase self=(RENVEVIK.PostProcessing.CurveValueChangerBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.valueBoost);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_valueBoost(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.CurveValueChangerBase self=(RENVEVIK.PostProcessing.CurveValueChangerBase)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.valueBoost=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_playMode(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.CurveValueChangerBase self=(RENVEVIK.PostProcessing.CurveValueChangerBase)checkSelf(l);
			pushValue(l,true);
			// playMode is pushed as its underlying int, so Lua reads it as a number rather than a
			// named value.
			pushEnum(l,(int)self.playMode);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_playMode(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.CurveValueChangerBase self=(RENVEVIK.PostProcessing.CurveValueChangerBase)checkSelf(l);
			RENVEVIK.PostProcessing.CurveValueChangerBase.PlayMode v;
			// checkEnum reads the Lua number in slot 2 back into PlayMode. Because the getter
			// pushes the same int, a value read from Lua and written back is unchanged.
			checkEnum(l,2,out v);
			self.playMode=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_postProcessing(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.CurveValueChangerBase self=(RENVEVIK.PostProcessing.CurveValueChangerBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.postProcessing);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_postProcessing(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.CurveValueChangerBase self=(RENVEVIK.PostProcessing.CurveValueChangerBase)checkSelf(l);
			RENVEVIK.PostProcessing.PostProcessingBehaviour v;
			// The value must be a PostProcessingBehaviour, the type bound in the
			// PostProcessingBehaviour binding, so Lua can pass an object it got from another
			// property.
			checkType(l,2,out v);
			self.postProcessing=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.PostProcessing.CurveValueChangerBase");
		addMember(l,"curve",get_curve,set_curve,true);
		addMember(l,"timeLength",get_timeLength,set_timeLength,true);
		addMember(l,"valueBoost",get_valueBoost,set_valueBoost,true);
		// playMode is registered like the other properties; the enum conversion happens only
		// inside its getter and setter.
		addMember(l,"playMode",get_playMode,set_playMode,true);
		addMember(l,"postProcessing",get_postProcessing,set_postProcessing,true);
		// MonoBridgeImplementData as parent lets Lua find that type's members on a
		// CurveValueChangerBase. The null constructor means instances come only from existing
		// objects.
		createTypeMetatable(l,null, typeof(RENVEVIK.PostProcessing.CurveValueChangerBase),typeof(RENVEVIK.MonoBridgeImplementData));
	}
}
