/*
 * Gives Lua a constructor and two static asynchronous calls on CustomHttpDownload. Each callback
 * is a Lua function converted into an Action delegate by LuaDelegation.checkDelegate, so the C#
 * side receives script code as an ordinary delegate. Both wrappers return only the success flag,
 * because anything beyond that goes to the callback.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_CustomHttpDownload : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.CustomHttpDownload o;
			o=new RENVEVIK.CustomHttpDownload();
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
	static public int ReadStreamAsync_s(IntPtr l) {
		try {
			System.IO.Stream a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.Action<System.IAsyncResult,System.Byte[]> a3;
			// The delegate receives an IAsyncResult and a byte array. The stream and the Int32
			// come from indexes 1 and 2.
			LuaDelegation.checkDelegate(l,3,out a3);
			RENVEVIK.CustomHttpDownload.ReadStreamAsync(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DownloadAsync_s(IntPtr l) {
		try {
			System.Net.HttpWebRequest a1;
			checkType(l,1,out a1);
			System.Action<System.IAsyncResult> a2;
			// This callback receives only the IAsyncResult; the request object comes from index 1.
			LuaDelegation.checkDelegate(l,2,out a2);
			RENVEVIK.CustomHttpDownload.DownloadAsync(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.CustomHttpDownload");
		addMember(l,ReadStreamAsync_s);
		addMember(l,DownloadAsync_s);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.CustomHttpDownload));
	}
}
