/*
 * Exposes CustomHttpRequest to Lua through a constructor, a request call and a file upload call,
 * the last two static. Each call converts a Lua function into an Action taking an HttpWebResponse
 * and a string, using LuaDelegation.checkDelegate, and returns only the success flag.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_CustomHttpRequest : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.CustomHttpRequest o;
			o=new RENVEVIK.CustomHttpRequest();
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
	static public int HttpRequest_s(IntPtr l) {
		try {
			System.Net.HttpWebRequest a1;
			checkType(l,1,out a1);
			System.Action<System.Net.HttpWebResponse,System.String> a2;
			// Argument order matters: the request is at 1, the callback at 2 and the string at 3.
			// The callback comes before the string here but last in HttpUploadFile.
			LuaDelegation.checkDelegate(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			RENVEVIK.CustomHttpRequest.HttpRequest(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int HttpUploadFile_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.Action<System.Net.HttpWebResponse,System.String> a5;
			// The four strings fill indexes 1 to 4, and the callback is the fifth argument.
			LuaDelegation.checkDelegate(l,5,out a5);
			RENVEVIK.CustomHttpRequest.HttpUploadFile(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.CustomHttpRequest");
		addMember(l,HttpRequest_s);
		addMember(l,HttpUploadFile_s);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.CustomHttpRequest));
	}
}
