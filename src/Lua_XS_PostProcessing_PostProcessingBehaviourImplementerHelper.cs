/*
 * Exposes the static cinematicInstanceProfile of PostProcessingBehaviourImplementerHelper to Lua
 * as a read-write property.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_PostProcessing_PostProcessingBehaviourImplementerHelper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_cinematicInstanceProfile(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RENVEVIK.PostProcessing.PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_cinematicInstanceProfile(IntPtr l) {
		try {
			RENVEVIK.PostProcessing.PostProcessingProfile v;
			// The new profile is read from slot 2. The setter never reads slot 1 because the field
			// is static.
			checkType(l,2,out v);
			RENVEVIK.PostProcessing.PostProcessingBehaviourImplementerHelper.cinematicInstanceProfile=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.PostProcessing.PostProcessingBehaviourImplementerHelper");
		// false marks the property as static, unlike the instance properties elsewhere that pass
		// true.
		addMember(l,"cinematicInstanceProfile",get_cinematicInstanceProfile,set_cinematicInstanceProfile,false);
		createTypeMetatable(l,null, typeof(RENVEVIK.PostProcessing.PostProcessingBehaviourImplementerHelper));
	}
}
