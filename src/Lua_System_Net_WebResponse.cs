/*
 * Exposes System.Net.WebResponse to Lua scripts through SLua. Each Lua-callable function takes the
 * Lua state pointer, reads the receiver with checkSelf, calls the matching .NET member, and pushes
 * the results. Every one of them pushes true first as a success flag, then any return value, and
 * returns how many values it pushed. Exceptions are caught and passed to error instead of escaping
 * into native code. reg fills the type table with these functions by name, then builds the
 * metatable.
 */
using System;
using System.Net;
using System.IO;
using SLua;
using Object = UnityEngine.Object;

/// <summary>
/// Preserve keeps Unity's code stripping from removing the class and its members, since they are
/// reached by reference in reg rather than by ordinary calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_System_Net_WebResponse : LuaObject {

	/// <summary>
	/// MonoPInvokeCallback marks the method as a LuaCSFunction that native code can call back into,
	/// which ahead-of-time compiled platforms require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Close(IntPtr l) {
		try {
			System.Net.WebResponse self = (System.Net.WebResponse)checkSelf(l);
			self.Close();
			// Close has no return value, so only the success flag is pushed and the count is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetResponseStream(IntPtr l) {
		try {
			System.Net.WebResponse self = (System.Net.WebResponse)checkSelf(l);
			System.IO.Stream ret = self.GetResponseStream();
			// Two values are pushed here, the flag and then the stream, so the function returns 2.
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
	static public int get_ContentLength(IntPtr l) {
		try {
			System.Net.WebResponse self = (System.Net.WebResponse)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ContentLength);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ContentLength(IntPtr l) {
		try {
			System.Net.WebResponse self = (System.Net.WebResponse)checkSelf(l);
			System.Int64 v;
			// Index 1 is the object read by checkSelf, so the value being assigned comes from
			// argument 2.
			checkType(l,2,out v);
			self.ContentLength=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ContentType(IntPtr l) {
		try {
			System.Net.WebResponse self = (System.Net.WebResponse)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ContentType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ContentType(IntPtr l) {
		try {
			System.Net.WebResponse self = (System.Net.WebResponse)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.ContentType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Headers(IntPtr l) {
		try {
			System.Net.WebResponse self = (System.Net.WebResponse)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Headers);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsFromCache(IntPtr l) {
		try {
			System.Net.WebResponse self = (System.Net.WebResponse)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsFromCache);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_IsMutuallyAuthenticated(IntPtr l) {
		try {
			System.Net.WebResponse self = (System.Net.WebResponse)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsMutuallyAuthenticated);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ResponseUri(IntPtr l) {
		try {
			System.Net.WebResponse self = (System.Net.WebResponse)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ResponseUri);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"System.Net.WebResponse");
		addMember(l,Close);
		addMember(l,GetResponseStream);
		addMember(l,"ContentLength",get_ContentLength,set_ContentLength,true);
		addMember(l,"ContentType",get_ContentType,set_ContentType,true);
		// Passing null as the setter registers no assignment path, so Headers and the properties
		// below can only be read from Lua.
		addMember(l,"Headers",get_Headers,null,true);
		addMember(l,"IsFromCache",get_IsFromCache,null,true);
		addMember(l,"IsMutuallyAuthenticated",get_IsMutuallyAuthenticated,null,true);
		addMember(l,"ResponseUri",get_ResponseUri,null,true);
		// This runs last, after every member is added to the table opened by getTypeTable, and
		// names System.MarshalByRefObject as the base type, matching WebResponse's .NET
		// inheritance.
		createTypeMetatable(l,null, typeof(System.Net.WebResponse),typeof(System.MarshalByRefObject));
	}
}
