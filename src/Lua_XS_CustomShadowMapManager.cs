/*
 * Binds a CustomShadowMapManager component to Lua: two methods that each take a Renderer, and one
 * boolean property. Each wrapper first gets the component from argument 1 with checkSelf, so the
 * renderer or new value sits at index 2. reg registers them under XS.CustomShadowMapManager with
 * MonoBehaviour as the parent metatable and no constructor.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_CustomShadowMapManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddShadowObj(IntPtr l) {
		try{
			RENVEVIK.CustomShadowMapManager self=(RENVEVIK.CustomShadowMapManager)checkSelf(l);
			UnityEngine.Renderer a1;
			checkType(l,2,out a1);
			// Add and Remove each take a single Renderer. This layer keeps no record of what was
			// added, so matching adds with removes is up to the caller.
			self.AddShadowObj(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveShadowObj(IntPtr l) {
		try{
			RENVEVIK.CustomShadowMapManager self=(RENVEVIK.CustomShadowMapManager)checkSelf(l);
			UnityEngine.Renderer a1;
			checkType(l,2,out a1);
			self.RemoveShadowObj(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_EnableShadowOptimize(IntPtr l) {
		try{
			RENVEVIK.CustomShadowMapManager self=(RENVEVIK.CustomShadowMapManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.EnableShadowOptimize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_EnableShadowOptimize(IntPtr l) {
		try{
			RENVEVIK.CustomShadowMapManager self=(RENVEVIK.CustomShadowMapManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.EnableShadowOptimize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.CustomShadowMapManager");
		addMember(l,AddShadowObj);
		addMember(l,RemoveShadowObj);
		// true means the property is read and written on each component instance.
		addMember(l,"EnableShadowOptimize",get_EnableShadowOptimize,set_EnableShadowOptimize,true);
		createTypeMetatable(l,null, typeof(RENVEVIK.CustomShadowMapManager),typeof(UnityEngine.MonoBehaviour));
	}
}
