/*
 * Exposes the integer sortingOrder field of a RendererSortingOrder component to Lua as a
 * read-write instance property.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_RendererSortingOrder : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_sortingOrder(IntPtr l) {
		try{
			RENVEVIK.RendererSortingOrder self=(RENVEVIK.RendererSortingOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sortingOrder);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_sortingOrder(IntPtr l) {
		try{
			RENVEVIK.RendererSortingOrder self=(RENVEVIK.RendererSortingOrder)checkSelf(l);
			System.Int32 v;
			// The Lua number is converted to Int32. If the conversion throws, the catch reports it
			// and sortingOrder is not written.
			checkType(l,2,out v);
			self.sortingOrder=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.RendererSortingOrder");
		// The getter returns two values, the flag and the order. The setter returns only the flag.
		addMember(l,"sortingOrder",get_sortingOrder,set_sortingOrder,true);
		createTypeMetatable(l,null, typeof(RENVEVIK.RendererSortingOrder),typeof(UnityEngine.MonoBehaviour));
	}
}
