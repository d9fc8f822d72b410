/*
 * Lets Lua add and remove handlers for a VideoPlayer's loop-point, prepare-completed and error
 * events through three static Add/Remove pairs. Each wrapper reads the VideoPlayer from slot 1. It
 * converts the Lua function in slot 2 into an EventHandler, or an ErrorEventHandler for errors,
 * and forwards both to VideoPlayerEventsWrap. Only the success flag is returned, so Lua gets no
 * handle back for the added handler.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_VideoPlayerEventsWrap : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddLoopPointReached_s(IntPtr l) {
		try {
			UnityEngine.Video.VideoPlayer a1;
			checkType(l,1,out a1);
			UnityEngine.Video.VideoPlayer.EventHandler a2;
			// checkDelegate turns the Lua function into a VideoPlayer.EventHandler, the delegate
			// type the engine's loopPointReached event uses.
			LuaDelegation.checkDelegate(l,2,out a2);
			RENVEVIK.VideoPlayerEventsWrap.AddLoopPointReached(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveLoopPointReached_s(IntPtr l) {
		try {
			UnityEngine.Video.VideoPlayer a1;
			checkType(l,1,out a1);
			UnityEngine.Video.VideoPlayer.EventHandler a2;
			// Removal converts the Lua function in slot 2 the same way the matching Add wrapper
			// does.
			LuaDelegation.checkDelegate(l,2,out a2);
			RENVEVIK.VideoPlayerEventsWrap.RemoveLoopPointReached(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddPrepareCompleted_s(IntPtr l) {
		try {
			UnityEngine.Video.VideoPlayer a1;
			checkType(l,1,out a1);
			UnityEngine.Video.VideoPlayer.EventHandler a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			RENVEVIK.VideoPlayerEventsWrap.AddPrepareCompleted(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemovePrepareCompleted_s(IntPtr l) {
		try {
			UnityEngine.Video.VideoPlayer a1;
			checkType(l,1,out a1);
			UnityEngine.Video.VideoPlayer.EventHandler a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			RENVEVIK.VideoPlayerEventsWrap.RemovePrepareCompleted(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddErrorReceived_s(IntPtr l) {
		try {
			UnityEngine.Video.VideoPlayer a1;
			checkType(l,1,out a1);
			UnityEngine.Video.VideoPlayer.ErrorEventHandler a2;
			// Errors use ErrorEventHandler, whose callback also receives the error message, so the
			// Lua function must accept that extra argument.
			LuaDelegation.checkDelegate(l,2,out a2);
			RENVEVIK.VideoPlayerEventsWrap.AddErrorReceived(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveErrorReceived_s(IntPtr l) {
		try {
			UnityEngine.Video.VideoPlayer a1;
			checkType(l,1,out a1);
			UnityEngine.Video.VideoPlayer.ErrorEventHandler a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			RENVEVIK.VideoPlayerEventsWrap.RemoveErrorReceived(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// Builds the XS.VideoPlayerEventsWrap table from these six static wrappers, with no
		// constructor.
		getTypeTable(l,"XS.VideoPlayerEventsWrap");
		addMember(l,AddLoopPointReached_s);
		addMember(l,RemoveLoopPointReached_s);
		addMember(l,AddPrepareCompleted_s);
		addMember(l,RemovePrepareCompleted_s);
		addMember(l,AddErrorReceived_s);
		addMember(l,RemoveErrorReceived_s);
		createTypeMetatable(l,null, typeof(RENVEVIK.VideoPlayerEventsWrap));
	}
}
