/*
 * Exposes CustomFile to Lua through a parameterless constructor and three static calls: two return
 * values and one takes a boolean flag. reg adds the static wrappers and passes the constructor to
 * createTypeMetatable, so scripts can also create instances.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_CustomFile : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.CustomFile o;
			o=new RENVEVIK.CustomFile();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsObbMode_s(IntPtr l) {
		try {
			// var keeps whatever type IsObbMode returns, and the matching pushValue overload is
			// chosen at compile time.
			var ret=RENVEVIK.CustomFile.IsObbMode();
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
	static public int GetObbMainPath_s(IntPtr l) {
		try {
			var ret=RENVEVIK.CustomFile.GetObbMainPath();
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
	static public int SetHasObb_s(IntPtr l) {
		try {
			System.Boolean a1;
			// The flag is read from index 1, as in every static wrapper, and only the success flag
			// is returned.
			checkType(l,1,out a1);
			RENVEVIK.CustomFile.SetHasObb(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.CustomFile");
		addMember(l,IsObbMode_s);
		addMember(l,GetObbMainPath_s);
		addMember(l,SetHasObb_s);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.CustomFile));
	}
}
