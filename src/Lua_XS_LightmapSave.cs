#if LOADSLUA


using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using RENVEVIK;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_LightmapSave : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnEnable(IntPtr l) {
		try {
			RENVEVIK.LightmapSave self=(RENVEVIK.LightmapSave)checkSelf(l);
			self.OnEnable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnDisable(IntPtr l) {
		try {
			RENVEVIK.LightmapSave self=(RENVEVIK.LightmapSave)checkSelf(l);
			self.OnDisable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Save(IntPtr l) {
		try {
			RENVEVIK.LightmapSave self=(RENVEVIK.LightmapSave)checkSelf(l);
			self.Save();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ShowLightmap(IntPtr l) {
		try {
			RENVEVIK.LightmapSave self=(RENVEVIK.LightmapSave)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.ShowLightmap(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Clear(IntPtr l) {
		try {
			RENVEVIK.LightmapSave self=(RENVEVIK.LightmapSave)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Revert(IntPtr l) {
		try {
			RENVEVIK.LightmapSave self=(RENVEVIK.LightmapSave)checkSelf(l);
			self.Revert();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_textureData(IntPtr l) {
		try {
			RENVEVIK.LightmapSave self=(RENVEVIK.LightmapSave)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.textureData);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_textureData(IntPtr l) {
		try {
			RENVEVIK.LightmapSave self=(RENVEVIK.LightmapSave)checkSelf(l);
			System.Collections.Generic.List<RENVEVIK.LightmapTextureData> v;
			checkType(l,2,out v);
			self.textureData=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_rendererData(IntPtr l) {
		try {
			RENVEVIK.LightmapSave self=(RENVEVIK.LightmapSave)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.rendererData);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_rendererData(IntPtr l) {
		try {
			RENVEVIK.LightmapSave self=(RENVEVIK.LightmapSave)checkSelf(l);
			System.Collections.Generic.List<RENVEVIK.LightmapRendererData> v;
			checkType(l,2,out v);
			self.rendererData=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"RENVEVIK.LightmapSave");
		addMember(l,OnEnable);
		addMember(l,OnDisable);
		addMember(l,Save);
		addMember(l,ShowLightmap);
		addMember(l,Clear);
		addMember(l,Revert);
		addMember(l,"textureData",get_textureData,set_textureData,true);
		addMember(l,"rendererData",get_rendererData,set_rendererData,true);
		createTypeMetatable(l,null, typeof(RENVEVIK.LightmapSave),typeof(UnityEngine.MonoBehaviour));
	}
}
#endif
