/*
 * Binds PostProcessingBehaviour to Lua as XS.PostProcessing.PostProcessingBehaviour. It has a
 * single read-write profile property holding a PostProcessingProfile, and follows the same
 * success-flag-then-value protocol as the other bindings. No constructor is registered, and
 * MonoBridgeImplementData is the parent type.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_PostProcessing_PostProcessingBehaviour : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_profile(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.PostProcessingBehaviour self=(RENVEVIK.PostProcessing.PostProcessingBehaviour)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.profile);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_profile(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.PostProcessingBehaviour self=(RENVEVIK.PostProcessing.PostProcessingBehaviour)checkSelf(l);
			RENVEVIK.PostProcessing.PostProcessingProfile v;
			checkType(l,2,out v);
			self.profile=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.PostProcessing.PostProcessingBehaviour");
		addMember(l,"profile",get_profile,set_profile,true);
		// CurveValueChangerBase's postProcessing property holds this type, so Lua can reach the
		// profile through a changer's postProcessing field.
		createTypeMetatable(l,null, typeof(RENVEVIK.PostProcessing.PostProcessingBehaviour),typeof(RENVEVIK.MonoBridgeImplementData));
	}
}
