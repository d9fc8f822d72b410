/*
 * Lets Lua create a TypeHelper, call MakeListT with a string, and pass a byte array to
 * LoadAssembly. Each call pushes its result after the success flag.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_TypeHelper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.TypeHelper o;
			o=new RENVEVIK.TypeHelper();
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
	static public int MakeListT_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			// The result is typed only as Object, so it reaches Lua as a plain object value.
			System.Object ret=RENVEVIK.TypeHelper.MakeListT(a1);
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
	static public int LoadAssembly_s(IntPtr l) {
		try {
			System.Byte[] a1;
			// checkArray converts the Lua value in slot 1 into a byte array before LoadAssembly
			// receives it.
			checkArray(l,1,out a1);
			System.Reflection.Assembly ret=RENVEVIK.TypeHelper.LoadAssembly(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.TypeHelper");
		addMember(l,MakeListT_s);
		addMember(l,LoadAssembly_s);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.TypeHelper));
	}
}
