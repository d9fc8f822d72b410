#if LOADSLUA


using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using RENVEVIK;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_LightmapLoad : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			LightmapLoad o;
			o=new LightmapLoad();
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
	static public int LoadLightmap_s(IntPtr l) {
		try {
			List<RENVEVIK.LightmapSave> a1;
			checkType(l,1,out a1);
			LightmapLoad.LoadLightmap(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearLightmapLoad_s(IntPtr l) {
		try {
			LightmapLoad.ClearLightmapLoad();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadLightmapEx_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			LightmapLoad.LoadLightmapEx(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadLightmapByRepeatObject_s(IntPtr l) {
		try {
			System.Collections.Generic.List<UnityEngine.GameObject> a1;
			checkType(l,1,out a1);
			LightmapLoad.LoadLightmapByRepeatObject(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearLightmap_s(IntPtr l) {
		try {
			LightmapLoad.ClearLightmap();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"RENVEVIK.LightmapLoad");
		addMember(l,LoadLightmap_s);
		addMember(l,ClearLightmapLoad_s);
		addMember(l,LoadLightmapEx_s);
		addMember(l,LoadLightmapByRepeatObject_s);
		addMember(l,ClearLightmap_s);
		createTypeMetatable(l,constructor, typeof(LightmapLoad));
	}
}
#endif
