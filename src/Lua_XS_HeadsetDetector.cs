/*
 * Binds the static RENVEVIK.HeadsetDetector calls to Lua as "XS.HeadsetDetector": init, a
 * plugged-in query and teardown. Each wrapper pushes a leading true to report success.
 */
using System;
using SLua;
using RENVEVIK;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_HeadsetDetector : LuaObject {
	public Lua_XS_HeadsetDetector() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int InitHeadsetDetector_s(IntPtr l) {
		try {
			HeadsetDetector.InitHeadsetDetector();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int IsHeadsetPluggedIn_s(IntPtr l) {
		try {
			// The bool is pushed after the success flag. For example, a result of false reaches
			// Lua as (true, false), and the function returns 2.
			System.Boolean ret=HeadsetDetector.IsHeadsetPluggedIn();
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
	public static int TeardownHeadsetDetector_s(IntPtr l) {
		try {
			HeadsetDetector.TeardownHeadsetDetector();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	public static void reg(IntPtr l) {
		getTypeTable(l,"XS.HeadsetDetector");
		addMember(l,InitHeadsetDetector_s);
		addMember(l,IsHeadsetPluggedIn_s);
		addMember(l,TeardownHeadsetDetector_s);
		// No parent type is given here, unlike the MonoBehaviour bindings in this document.
		createTypeMetatable(l,null, typeof(RENVEVIK.HeadsetDetector));
	}
}
