/*
 * Exposes the SmallMapData struct to Lua through SLua, so scripts can create one and read or write
 * its camera center, camera size, two matrices and cut size. Because the type is a value type,
 * every getter copies the struct out of Lua argument 1. Every setter edits that copy and then
 * writes it back with setBack. reg builds the type table, attaches each property and registers the
 * constructor under a System.ValueType base.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_SceneConfigData_SmallMapData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData o;
			o=new RENVEVIK.SceneConfigData.SmallMapData();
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
	static public int get_smallMapCameraCenter(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.smallMapCameraCenter);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_smallMapCameraCenter(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData self;
			Vector3 v;
			checkValueType(l,1,out self);
			checkType(l,2,out v);
			self.smallMapCameraCenter=v;
			setBack(l,self);
			pushValue(l,true);
			// Setters push only the success flag, so the count is 1.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_smallMapCameraSize(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.smallMapCameraSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_smallMapCameraSize(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData self;
			checkValueType(l,1,out self);
			float v;
			checkType(l,2,out v);
			self.smallMapCameraSize=v;
			// self holds a copy of the Lua value, so without setBack the assignment would be lost.
			// For example, after m.smallMapCameraSize = 5 in Lua, skipping this line would leave m
			// reading its old size.
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_smallMapWorldToScreenMatrix(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.smallMapWorldToScreenMatrix);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_smallMapWorldToScreenMatrix(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData self;
			checkValueType(l,1,out self);
			Matrix4x4 v;
			// The matrix is read with checkValueType, like the struct itself, while the vectors
			// and the float in this file are read with checkType.
			checkValueType(l,2,out v);
			self.smallMapWorldToScreenMatrix=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_smallMapScreenToWorldMatrix(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.smallMapScreenToWorldMatrix);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_smallMapScreenToWorldMatrix(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData self;
			checkValueType(l,1,out self);
			Matrix4x4 v;
			checkValueType(l,2,out v);
			self.smallMapScreenToWorldMatrix=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_smallMapCutSize(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.smallMapCutSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_smallMapCutSize(IntPtr l) {
		try{
			RENVEVIK.SceneConfigData.SmallMapData self;
			checkValueType(l,1,out self);
			Vector2 v;
			checkType(l,2,out v);
			self.smallMapCutSize=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// The Lua-side type name begins with XS rather than the C# namespace, so scripts use this
		// name to reach the type.
		getTypeTable(l,"XS.SceneConfigData.SmallMapData");
		// The trailing true marks each property as an instance member, read and written on a
		// struct value rather than on the type table.
		addMember(l,"smallMapCameraCenter",get_smallMapCameraCenter,set_smallMapCameraCenter,true);
		addMember(l,"smallMapCameraSize",get_smallMapCameraSize,set_smallMapCameraSize,true);
		addMember(l,"smallMapWorldToScreenMatrix",get_smallMapWorldToScreenMatrix,set_smallMapWorldToScreenMatrix,true);
		addMember(l,"smallMapScreenToWorldMatrix",get_smallMapScreenToWorldMatrix,set_smallMapScreenToWorldMatrix,true);
		addMember(l,"smallMapCutSize",get_smallMapCutSize,set_smallMapCutSize,true);
		// The constructor passed here runs when Lua calls the type table, and the System.ValueType
		// base tells SLua that the type is a struct.
		createTypeMetatable(l,constructor, typeof(RENVEVIK.SceneConfigData.SmallMapData),typeof(System.ValueType));
	}
}
