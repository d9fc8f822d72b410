/*
 * Lets Lua drive an XSScrollViewCenter component. Lua can call playAnimation with a GameObject and
 * an integer, and forward begin-drag, drag and end-drag pointer data. It can also call
 * setToIndexPos or setToIndexPosWithScroll with an index, and read or write centerSpeed. Each
 * wrapper takes the component from slot 1 and arguments from slot 2. It pushes true ahead of any
 * result and returns the number of values pushed. error(l,e) reports any exception instead of
 * letting it leave the native callback.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_XSScrollViewCenter : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int playAnimation(IntPtr l) {
		try{
			RENVEVIK.XSScrollViewCenter self=(RENVEVIK.XSScrollViewCenter)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// The GameObject from slot 2 and the integer from slot 3 go to playAnimation in that
			// order.
			self.playAnimation(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnBeginDrag(IntPtr l) {
		try{
			RENVEVIK.XSScrollViewCenter self=(RENVEVIK.XSScrollViewCenter)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			// The PointerEventData comes from Lua in slot 2, so a script can call the drag
			// handlers directly.
			self.OnBeginDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnEndDrag(IntPtr l) {
		try{
			RENVEVIK.XSScrollViewCenter self=(RENVEVIK.XSScrollViewCenter)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnEndDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnDrag(IntPtr l) {
		try{
			RENVEVIK.XSScrollViewCenter self=(RENVEVIK.XSScrollViewCenter)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int setToIndexPos(IntPtr l) {
		try{
			RENVEVIK.XSScrollViewCenter self=(RENVEVIK.XSScrollViewCenter)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The index is read as Int32 from slot 2. A non-numeric value throws before the
			// component is touched.
			self.setToIndexPos(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int setToIndexPosWithScroll(IntPtr l) {
		try{
			RENVEVIK.XSScrollViewCenter self=(RENVEVIK.XSScrollViewCenter)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// Takes the same Int32 index as setToIndexPos. Only the method called differs.
			self.setToIndexPosWithScroll(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_centerSpeed(IntPtr l) {
		try{
			RENVEVIK.XSScrollViewCenter self=(RENVEVIK.XSScrollViewCenter)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.centerSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_centerSpeed(IntPtr l) {
		try{
			RENVEVIK.XSScrollViewCenter self=(RENVEVIK.XSScrollViewCenter)checkSelf(l);
			System.Single v;
			// centerSpeed is stored as Single, so the Lua number is converted to a float first.
			checkType(l,2,out v);
			self.centerSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.XSScrollViewCenter");
		addMember(l,playAnimation);
		addMember(l,OnBeginDrag);
		addMember(l,OnEndDrag);
		addMember(l,OnDrag);
		addMember(l,setToIndexPos);
		addMember(l,setToIndexPosWithScroll);
		// true registers centerSpeed as an instance property, read and written as obj.centerSpeed.
		addMember(l,"centerSpeed",get_centerSpeed,set_centerSpeed,true);
		// No constructor is registered, and MonoBehaviour is named as the base type.
		createTypeMetatable(l,null, typeof(RENVEVIK.XSScrollViewCenter),typeof(UnityEngine.MonoBehaviour));
	}
}
