using System;
using UnityEngine.Scripting;

// This file is automatically script generated. Please do not edit manually!

[Preserve]
public class Lua_XS_CustomDownloadHandlerFile : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.CustomDownloadHandlerFile o;
			System.Int32 a1;
			checkType(l,2,out a1);
			o=new RENVEVIK.CustomDownloadHandlerFile(a1);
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
	static public int InitCallback(IntPtr l) {
		try {
			RENVEVIK.CustomDownloadHandlerFile self=(RENVEVIK.CustomDownloadHandlerFile)checkSelf(l);
			System.Action<System.Byte[],System.Int32,System.Int32> a1;
			SLua.LuaDelegation.checkDelegate(l,2,out a1);
			System.Action a2;
			SLua.LuaDelegation.checkDelegate(l,3,out a2);
			self.InitCallback(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.CustomDownloadHandlerFile");
		addMember(l,InitCallback);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.CustomDownloadHandlerFile),typeof(UnityEngine.Networking.DownloadHandlerScript));
	}
}
