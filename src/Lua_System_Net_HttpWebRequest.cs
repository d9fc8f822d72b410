/*
 * Exposes System.Net.HttpWebRequest to Lua through SLua. Each static method is a native callback
 * that reads its arguments from the Lua stack behind l, calls the matching HttpWebRequest member,
 * and pushes the outcome back. On success a callback pushes true first and returns the number of
 * values it pushed, so Lua sees a success flag followed by any result; exceptions are caught and
 * handed to error. reg builds the Lua-side type: it opens the type table, adds eight methods and
 * the property getter/setter pairs, then creates the metatable with WebRequest as the parent type.
 * The wrappers hold no state; all state lives in the request at slot 1 or, for the Default*
 * properties, in HttpWebRequest's static members.
 */
using System;
using SLua;
using System.Collections.Generic;
using UnityEngine.Scripting;
/// <summary>
/// [Preserve] on the class and on each member keeps Unity's code stripping from removing them,
/// since they are reached through the delegates handed to addMember in reg rather than through
/// direct calls.
/// </summary>
[Preserve]
public class Lua_System_Net_HttpWebRequest : LuaObject
{
	/// <summary>
	/// MonoPInvokeCallback with the LuaCSFunction type lets AOT builds give this static method a
	/// native entry point the Lua runtime can call through a function pointer; every callback below
	/// carries the same pair of attributes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int AddRange(IntPtr l)
	{
		try
		{
			// lua_gettop counts every value on the stack including self at slot 1, so count 2
			// means one real argument and count 4 means three.
			int count = LuaDLL.lua_gettop(l);

			// Count 2 skips the type test because AddRange(Int32) is the only one-argument
			// overload here; if checkType cannot convert slot 2 and throws, the catch below
			// reports it.
			if (count == 2)
			{
				// checkSelf fetches the request at slot 1; the cast assumes Lua called the method
				// with the colon form on a wrapped HttpWebRequest.
				System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
				System.Int32 a1;
				checkType(l, 2, out a1);
				// In .NET a positive value such as 100 requests bytes from offset 100 to the end,
				// and a negative value such as -100 requests the last 100 bytes.
				self.AddRange(a1);
				pushValue(l, true);
				return 1;
			}
			else if (matchType(l, count, 2, typeof(System.String), typeof(System.Int32)))
			{
				System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
				System.String a1;
				checkType(l, 2, out a1);
				System.Int32 a2;
				checkType(l, 3, out a2);
				// a1 is the range unit and a2 the start position, the string-unit form of the
				// one-argument call.
				self.AddRange(a1, a2);
				pushValue(l, true);
				return 1;
			}
			else if (matchType(l, count, 2, typeof(System.Int32), typeof(System.Int32)))
			{
				System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
				System.Int32 a1;
				checkType(l, 2, out a1);
				System.Int32 a2;
				checkType(l, 3, out a2);
				self.AddRange(a1, a2);
				pushValue(l, true);
				return 1;
			}
			else if (count == 4)
			{
				System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
				System.String a1;
				checkType(l, 2, out a1);
				System.Int32 a2;
				checkType(l, 3, out a2);
				System.Int32 a3;
				checkType(l, 4, out a3);
				self.AddRange(a1, a2, a3);
				pushValue(l, true);
				return 1;
			}
			// Any other count, such as 1 (self only) or 5, and any three-value call matching
			// neither type pair, ends here with false and a message as two return values rather
			// than a raised error, so Lua callers need to check the first result.
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function to call");
			return 2;
		}
		catch(Exception e)
		{
			// error converts the caught exception into what Lua receives; its return value is
			// passed straight back as this callback's result count.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int BeginGetRequestStream(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.AsyncCallback a1;
			// checkDelegate turns the Lua function at slot 2 into an AsyncCallback; the object at
			// slot 3 becomes the AsyncState of the returned IAsyncResult.
			LuaDelegation.checkDelegate(l, 2, out a1);
			System.Object a2;
			checkType(l, 3, out a2);
			var ret = self.BeginGetRequestStream(a1, a2);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int EndGetRequestStream(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.IAsyncResult a1;
			checkType(l, 2, out a1);
			// a1 has to be the IAsyncResult from BeginGetRequestStream on this same request; the
			// resulting Stream is pushed so Lua can write the request body.
			var ret = self.EndGetRequestStream(a1);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetRequestStream(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			// Synchronous counterpart of the Begin/End pair; .NET throws if properties like
			// ContentLength are changed once the request has started, so setters are called before
			// this.
			var ret = self.GetRequestStream();
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int BeginGetResponse(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.AsyncCallback a1;
			// Same callback and state handling as BeginGetRequestStream; the pushed IAsyncResult
			// is what EndGetResponse expects back.
			LuaDelegation.checkDelegate(l, 2, out a1);
			System.Object a2;
			checkType(l, 3, out a2);
			var ret = self.BeginGetResponse(a1, a2);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int EndGetResponse(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.IAsyncResult a1;
			checkType(l, 2, out a1);
			// EndGetResponse blocks until the operation completes; a failed request surfaces here
			// as an exception, which error reports to Lua.
			var ret = self.EndGetResponse(a1);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetResponse(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			// Blocks until the response arrives; in .NET an HTTP error status such as 404 throws a
			// WebException, which goes through the catch like any other failure.
			var ret = self.GetResponse();
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Abort(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			// Cancels the request; an End call still waiting on it then throws, and that exception
			// is reported by its own wrapper.
			self.Abort();
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Accept(IntPtr l)
	{
		try
		{
			// Getters read self from slot 1, push true and then the property value, and return 2;
			// reg pairs each with its setter under the property's name.
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Accept);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Accept(IntPtr l)
	{
		try
		{
			// Setters read self from slot 1 and the new value from slot 2, then push only true and
			// return 1.
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.Accept = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Address(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			// Address is the URI that actually answered, which can differ from RequestUri after a
			// redirect; reg registers it with no setter.
			pushValue(l, self.Address);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_AllowAutoRedirect(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.AllowAutoRedirect);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_AllowAutoRedirect(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			// When false, redirect responses are returned as-is instead of followed; when true,
			// MaximumAutomaticRedirections caps how many are followed.
			self.AllowAutoRedirect = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_AllowWriteStreamBuffering(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.AllowWriteStreamBuffering);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_AllowWriteStreamBuffering(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.AllowWriteStreamBuffering = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_AutomaticDecompression(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			// The enum crosses as its numeric value, so flag combinations reach Lua as summed
			// bits: GZip (1) with Deflate (2) reads as 3.
			pushEnum(l, (int)self.AutomaticDecompression);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_AutomaticDecompression(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Net.DecompressionMethods v;
			// checkEnum reads the number back into DecompressionMethods, so assigning 3 from Lua
			// turns on both GZip and Deflate.
			checkEnum(l, 2, out v);
			self.AutomaticDecompression = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ClientCertificates(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.ClientCertificates);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_ClientCertificates(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Security.Cryptography.X509Certificates.X509CertificateCollection v;
			checkType(l, 2, out v);
			// Assigning replaces the whole certificate collection object on the request.
			self.ClientCertificates = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Connection(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Connection);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Connection(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.Connection = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ConnectionGroupName(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.ConnectionGroupName);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_ConnectionGroupName(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.ConnectionGroupName = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ContentLength(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.ContentLength);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_ContentLength(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Int64 v;
			checkType(l, 2, out v);
			// ContentLength is Int64, so sizes above 2,147,483,647 bytes can be declared; .NET
			// throws for a negative value, which the catch reports.
			self.ContentLength = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ContentType(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.ContentType);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_ContentType(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.ContentType = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_ContinueDelegate(IntPtr l)
	{
		try
		{
			// The op code from checkDelegate chooses how v is applied: 0 replaces the delegate, 1
			// adds v and 2 removes it; any other code leaves the property unchanged yet still
			// pushes true.
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Net.HttpContinueDelegate v;
			int op = LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.ContinueDelegate = v;
			else if(op==1) self.ContinueDelegate += v;
			else if(op==2) self.ContinueDelegate -= v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_CookieContainer(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			// .NET leaves this null by default, in which case response cookies are not stored;
			// assigning a container from Lua lets cookies carry across requests that share it.
			pushValue(l, self.CookieContainer);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_CookieContainer(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Net.CookieContainer v;
			checkType(l, 2, out v);
			self.CookieContainer = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Credentials(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Credentials);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Credentials(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Net.ICredentials v;
			checkType(l, 2, out v);
			// Replaces whatever credentials were set; UseDefaultCredentials further down is a
			// separate switch.
			self.Credentials = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_DefaultCachePolicy(IntPtr l)
	{
		try
		{
			// Static property: no self is read, and the value belongs to HttpWebRequest itself,
			// shared by every request in the process.
			pushValue(l, true);
			pushValue(l, System.Net.HttpWebRequest.DefaultCachePolicy);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_DefaultCachePolicy(IntPtr l)
	{
		try
		{
			System.Net.Cache.RequestCachePolicy v;
			// Static setters still take the value from slot 2, the same slot the instance setters
			// use.
			checkType(l, 2, out v);
			System.Net.HttpWebRequest.DefaultCachePolicy = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_DefaultMaximumErrorResponseLength(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// In .NET this length is in kilobytes, so 64 allows 65,536 bytes of error-response
			// body.
			pushValue(l, System.Net.HttpWebRequest.DefaultMaximumErrorResponseLength);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_DefaultMaximumErrorResponseLength(IntPtr l)
	{
		try
		{
			System.Int32 v;
			checkType(l, 2, out v);
			// Changes the limit for every request created afterwards, not just one object.
			System.Net.HttpWebRequest.DefaultMaximumErrorResponseLength = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Expect(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Expect);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Expect(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.Expect = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_HaveResponse(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			// True once a response has been received; reg gives it no setter.
			pushValue(l, self.HaveResponse);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Headers(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			// Pushes the header collection object; the setter below replaces the whole collection.
			pushValue(l, self.Headers);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Headers(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Net.WebHeaderCollection v;
			checkType(l, 2, out v);
			self.Headers = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IfModifiedSince(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.IfModifiedSince);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_IfModifiedSince(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.DateTime v;
			// DateTime is a struct, so it is read with checkValueType rather than checkType.
			checkValueType(l, 2, out v);
			self.IfModifiedSince = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_KeepAlive(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.KeepAlive);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_KeepAlive(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.KeepAlive = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_MaximumAutomaticRedirections(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.MaximumAutomaticRedirections);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_MaximumAutomaticRedirections(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			// .NET throws for a value of 0 or less, and the catch turns that into a Lua error.
			self.MaximumAutomaticRedirections = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_MaximumResponseHeadersLength(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.MaximumResponseHeadersLength);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_MaximumResponseHeadersLength(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			// In kilobytes, so 64 means 65,536 bytes of response headers; -1 removes the limit.
			self.MaximumResponseHeadersLength = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_DefaultMaximumResponseHeadersLength(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			pushValue(l, System.Net.HttpWebRequest.DefaultMaximumResponseHeadersLength);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_DefaultMaximumResponseHeadersLength(IntPtr l)
	{
		try
		{
			System.Int32 v;
			checkType(l, 2, out v);
			// Sets the default that new requests copy into MaximumResponseHeadersLength, in the
			// same kilobyte units.
			System.Net.HttpWebRequest.DefaultMaximumResponseHeadersLength = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ReadWriteTimeout(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.ReadWriteTimeout);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_ReadWriteTimeout(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			// Milliseconds for each read or write on the request and response streams, separate
			// from Timeout; the .NET default is 300000, five minutes.
			self.ReadWriteTimeout = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_MediaType(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.MediaType);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_MediaType(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.MediaType = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Method(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Method);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Method(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			// Sets the HTTP verb, for example "POST"; an empty or invalid token makes .NET throw,
			// which reaches Lua through the catch.
			self.Method = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Pipelined(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Pipelined);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Pipelined(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.Pipelined = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_PreAuthenticate(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.PreAuthenticate);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_PreAuthenticate(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.PreAuthenticate = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ProtocolVersion(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.ProtocolVersion);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_ProtocolVersion(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Version v;
			checkType(l, 2, out v);
			// .NET accepts only versions 1.0 and 1.1 here and throws for any other Version.
			self.ProtocolVersion = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Proxy(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Proxy);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Proxy(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Net.IWebProxy v;
			checkType(l, 2, out v);
			// Assigning null sends the request directly with no proxy.
			self.Proxy = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Referer(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Referer);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Referer(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.Referer = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_RequestUri(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			// The URI the request was created with; reg gives it no setter, unlike Address, which
			// follows redirects.
			pushValue(l, self.RequestUri);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_SendChunked(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.SendChunked);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_SendChunked(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			// Needs to be true before a TransferEncoding value can be assigned below.
			self.SendChunked = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_ServicePoint(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			// Returns the ServicePoint that manages the connection for this request's host; reg
			// gives it no setter.
			pushValue(l, self.ServicePoint);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Timeout(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.Timeout);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_Timeout(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			// Milliseconds for GetResponse and GetRequestStream to complete; the .NET default is
			// 100000, which is 100 seconds.
			self.Timeout = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_TransferEncoding(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.TransferEncoding);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_TransferEncoding(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			// .NET throws if SendChunked is still false when a value is assigned here.
			self.TransferEncoding = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_UseDefaultCredentials(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.UseDefaultCredentials);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_UseDefaultCredentials(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			// When true, the current user's default credentials are sent instead of those set
			// through Credentials.
			self.UseDefaultCredentials = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_UserAgent(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.UserAgent);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_UserAgent(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.UserAgent = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_UnsafeAuthenticatedConnectionSharing(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.UnsafeAuthenticatedConnectionSharing);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_UnsafeAuthenticatedConnectionSharing(IntPtr l)
	{
		try
		{
			System.Net.HttpWebRequest self = (System.Net.HttpWebRequest)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			// Allows authenticated connections to be reused across requests; the flag is passed
			// through as given.
			self.UnsafeAuthenticatedConnectionSharing = v;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l)
	{
		// Opens the type table that the following addMember calls fill; createTypeMetatable at the
		// end finishes it, so new members go between the two.
		getTypeTable(l,"System.Net.HttpWebRequest");
		// Plain methods are registered from the delegate alone, with no name string, unlike the
		// properties below.
		addMember(l, AddRange);
		addMember(l, BeginGetRequestStream);
		addMember(l, EndGetRequestStream);
		addMember(l, GetRequestStream);
		addMember(l, BeginGetResponse);
		addMember(l, EndGetResponse);
		addMember(l, GetResponse);
		addMember(l, Abort);
		// Property entries take a name, a getter, a setter and a flag; the flag is true for every
		// instance property here and false for the three static Default* ones.
		addMember(l,"Accept", get_Accept, set_Accept, true);
		// A null setter, as used for Address, HaveResponse, RequestUri and ServicePoint, leaves
		// the property readable but not assignable from Lua.
		addMember(l,"Address", get_Address, null, true);
		addMember(l,"AllowAutoRedirect", get_AllowAutoRedirect, set_AllowAutoRedirect, true);
		addMember(l,"AllowWriteStreamBuffering", get_AllowWriteStreamBuffering, set_AllowWriteStreamBuffering, true);
		addMember(l,"AutomaticDecompression", get_AutomaticDecompression, set_AutomaticDecompression, true);
		addMember(l,"ClientCertificates", get_ClientCertificates, set_ClientCertificates, true);
		addMember(l,"Connection", get_Connection, set_Connection, true);
		addMember(l,"ConnectionGroupName", get_ConnectionGroupName, set_ConnectionGroupName, true);
		addMember(l,"ContentLength", get_ContentLength, set_ContentLength, true);
		addMember(l,"ContentType", get_ContentType, set_ContentType, true);
		// Null getter: Lua can assign, add or remove the delegate through set_ContinueDelegate but
		// cannot read it.
		addMember(l,"ContinueDelegate", null, set_ContinueDelegate, true);
		addMember(l,"CookieContainer", get_CookieContainer, set_CookieContainer, true);
		addMember(l,"Credentials", get_Credentials, set_Credentials, true);
		// The false flag matches get_DefaultCachePolicy and set_DefaultCachePolicy, neither of
		// which reads a self.
		addMember(l,"DefaultCachePolicy", get_DefaultCachePolicy, set_DefaultCachePolicy, false);
		addMember(l,"DefaultMaximumErrorResponseLength", get_DefaultMaximumErrorResponseLength, set_DefaultMaximumErrorResponseLength, false);
		addMember(l,"Expect", get_Expect, set_Expect, true);
		addMember(l,"HaveResponse", get_HaveResponse, null, true);
		addMember(l,"Headers", get_Headers, set_Headers, true);
		addMember(l,"IfModifiedSince", get_IfModifiedSince, set_IfModifiedSince, true);
		addMember(l,"KeepAlive", get_KeepAlive, set_KeepAlive, true);
		addMember(l,"MaximumAutomaticRedirections", get_MaximumAutomaticRedirections, set_MaximumAutomaticRedirections, true);
		addMember(l,"MaximumResponseHeadersLength", get_MaximumResponseHeadersLength, set_MaximumResponseHeadersLength, true);
		addMember(l,"DefaultMaximumResponseHeadersLength", get_DefaultMaximumResponseHeadersLength, set_DefaultMaximumResponseHeadersLength, false);
		addMember(l,"ReadWriteTimeout", get_ReadWriteTimeout, set_ReadWriteTimeout, true);
		addMember(l,"MediaType", get_MediaType, set_MediaType, true);
		addMember(l,"Method", get_Method, set_Method, true);
		addMember(l,"Pipelined", get_Pipelined, set_Pipelined, true);
		addMember(l,"PreAuthenticate", get_PreAuthenticate, set_PreAuthenticate, true);
		addMember(l,"ProtocolVersion", get_ProtocolVersion, set_ProtocolVersion, true);
		addMember(l,"Proxy", get_Proxy, set_Proxy, true);
		addMember(l,"Referer", get_Referer, set_Referer, true);
		addMember(l,"RequestUri", get_RequestUri, null, true);
		addMember(l,"SendChunked", get_SendChunked, set_SendChunked, true);
		addMember(l,"ServicePoint", get_ServicePoint, null, true);
		addMember(l,"Timeout", get_Timeout, set_Timeout, true);
		addMember(l,"TransferEncoding", get_TransferEncoding, set_TransferEncoding, true);
		addMember(l,"UseDefaultCredentials", get_UseDefaultCredentials, set_UseDefaultCredentials, true);
		addMember(l,"UserAgent", get_UserAgent, set_UserAgent, true);
		addMember(l,"UnsafeAuthenticatedConnectionSharing", get_UnsafeAuthenticatedConnectionSharing, set_UnsafeAuthenticatedConnectionSharing, true);
		// Builds the metatable for HttpWebRequest and passes WebRequest as the parent type.
		createTypeMetatable(l,null, typeof(System.Net.HttpWebRequest),typeof(System.Net.WebRequest));
	}
}
