/*
 * Exposes static pointer-event helpers to Lua as XS.ExecuteEventsWrap, with four calls that
 * forward a GameObject, event data and a third object to C# handler methods and return their
 * boolean, plus five read-only static handler fields. None of the wrappers needs an instance, so
 * arguments start at stack slot 1. Each wrapper pushes true as a status value before any result,
 * so calls that yield a value return 2. reg builds the type table and a metatable with no
 * constructor and no parent type.
 */
using UnityEngine.Scripting;
using System;
using SLua;
[Preserve]
public class Lua_XS_ExecuteEventsWrap : LuaObject {
	/// <summary>
	/// Slots 1 to 3 hold the target GameObject, the event data and a third value read as
	/// System.Object, so this wrapper does not narrow the type of the third value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ExecuteClickHandler_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,1,out a1);
			UnityEngine.EventSystems.BaseEventData a2;
			checkType<UnityEngine.EventSystems.BaseEventData>(l,2,out a2);
			System.Object a3;
			checkType<System.Object>(l,3,out a3);
			// The boolean comes from the C# method and is pushed after the status, which makes the
			// count 2.
			System.Boolean ret=RENVEVIK.ExecuteEventsWrap.ExecuteClickHandler(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same argument layout and return shape as ExecuteClickHandler_s, forwarding to
	/// ExecuteDownHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ExecuteDownHandler_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,1,out a1);
			UnityEngine.EventSystems.BaseEventData a2;
			checkType<UnityEngine.EventSystems.BaseEventData>(l,2,out a2);
			System.Object a3;
			checkType<System.Object>(l,3,out a3);
			System.Boolean ret=RENVEVIK.ExecuteEventsWrap.ExecuteDownHandler(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same shape again, forwarding to ExecuteUpHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ExecuteUpHandler_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,1,out a1);
			UnityEngine.EventSystems.BaseEventData a2;
			checkType<UnityEngine.EventSystems.BaseEventData>(l,2,out a2);
			System.Object a3;
			checkType<System.Object>(l,3,out a3);
			System.Boolean ret=RENVEVIK.ExecuteEventsWrap.ExecuteUpHandler(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Same shape again, forwarding to ExecuteExitHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ExecuteExitHandler_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,1,out a1);
			UnityEngine.EventSystems.BaseEventData a2;
			checkType<UnityEngine.EventSystems.BaseEventData>(l,2,out a2);
			System.Object a3;
			checkType<System.Object>(l,3,out a3);
			System.Boolean ret=RENVEVIK.ExecuteEventsWrap.ExecuteExitHandler(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Static getters skip checkSelf and read the field on the class itself, so the stack needs no
	/// instance; they return the status plus the value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_beginDragHandler(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RENVEVIK.ExecuteEventsWrap.beginDragHandler);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_pointerClickHandler(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RENVEVIK.ExecuteEventsWrap.pointerClickHandler);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_pointerDownHandler(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RENVEVIK.ExecuteEventsWrap.pointerDownHandler);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_pointerUpHandler(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RENVEVIK.ExecuteEventsWrap.pointerUpHandler);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_pointerExitHandler(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,RENVEVIK.ExecuteEventsWrap.pointerExitHandler);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.ExecuteEventsWrap");
		addMember(l,ExecuteClickHandler_s);
		addMember(l,ExecuteDownHandler_s);
		addMember(l,ExecuteUpHandler_s);
		addMember(l,ExecuteExitHandler_s);
		// With a null setter there is no wrapper that assigns these fields from Lua, and false
		// marks them as static, matching getters that read class fields.
		addMember(l,"beginDragHandler",get_beginDragHandler,null,false);
		addMember(l,"pointerClickHandler",get_pointerClickHandler,null,false);
		addMember(l,"pointerDownHandler",get_pointerDownHandler,null,false);
		addMember(l,"pointerUpHandler",get_pointerUpHandler,null,false);
		addMember(l,"pointerExitHandler",get_pointerExitHandler,null,false);
		// Only the type is passed, with a null constructor and no parent type, so Lua cannot
		// create instances of it.
		createTypeMetatable(l,null, typeof(RENVEVIK.ExecuteEventsWrap));
	}
}
