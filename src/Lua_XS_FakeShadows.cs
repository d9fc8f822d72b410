/*
 * Gives Lua static access to FakeShadows. Lua can query and switch its camera, add or remove a
 * FakeShadowRenderUnit for a GameObject, remove all of them, and refresh its command buffer. Every
 * wrapper here is static (suffix _s), so arguments start at stack slot 1 with no instance in
 * front. Calls without a result push only the success flag. getCurCamera_s also pushes the
 * returned camera after the flag.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_FakeShadows : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int getCurCamera_s(IntPtr l) {
		try{
			UnityEngine.Camera ret=RENVEVIK.FakeShadows.getCurCamera();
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
	static public int ChangeCamera_s(IntPtr l) {
		try{
			UnityEngine.Camera a1;
			checkType(l,1,out a1);
			RENVEVIK.FakeShadows.ChangeCamera(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddFakeShadows_s(IntPtr l) {
		try{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			RENVEVIK.FakeShadowRenderUnit a2;
			checkType(l,2,out a2);
			// The GameObject is in slot 1 and the render unit in slot 2. Swapping them in Lua
			// fails the type conversion.
			RENVEVIK.FakeShadows.AddFakeShadows(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveFakeShadow_s(IntPtr l) {
		try{
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			RENVEVIK.FakeShadowRenderUnit a2;
			checkType(l,2,out a2);
			// Takes the same GameObject and render-unit pair as AddFakeShadows_s, in the same
			// slots.
			RENVEVIK.FakeShadows.RemoveFakeShadow(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveAllFakeShadows_s(IntPtr l) {
		try{
			RENVEVIK.FakeShadows.RemoveAllFakeShadows();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RefreshCommandBuffer_s(IntPtr l) {
		try{
			RENVEVIK.FakeShadows.RefreshCommandBuffer();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.FakeShadows");
		addMember(l,getCurCamera_s);
		addMember(l,ChangeCamera_s);
		addMember(l,AddFakeShadows_s);
		addMember(l,RemoveFakeShadow_s);
		addMember(l,RemoveAllFakeShadows_s);
		addMember(l,RefreshCommandBuffer_s);
		// Registers no constructor and no base type, so the table serves only as a holder for the
		// static functions above.
		createTypeMetatable(l,null, typeof(RENVEVIK.FakeShadows));
	}
}
