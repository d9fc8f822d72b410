/*
 * Wraps three static size measurements of a UnityEngine.Mesh for Lua. Each wrapper takes the mesh
 * from argument 1, calls the matching MeshInfoHelper method, and returns the success flag followed
 * by a float. reg registers them under the Lua name XS.ARKit.MeshInfoHelper, which differs from
 * the C# namespace, so scripts must use the registered name.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_ARKit_MeshInfoHelper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetMeshXWidth_s(IntPtr l) {
		try{
			UnityEngine.Mesh a1;
			checkType(l,1,out a1);
			System.Single ret=RENVEVIK.ARKit.MeshInfoHelper.GetMeshXWidth(a1);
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
	static public int GetMeshYWidth_s(IntPtr l) {
		try{
			UnityEngine.Mesh a1;
			checkType(l,1,out a1);
			System.Single ret=RENVEVIK.ARKit.MeshInfoHelper.GetMeshYWidth(a1);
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
	static public int GetMeshZWidth_s(IntPtr l) {
		try{
			UnityEngine.Mesh a1;
			checkType(l,1,out a1);
			System.Single ret=RENVEVIK.ARKit.MeshInfoHelper.GetMeshZWidth(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.ARKit.MeshInfoHelper");
		addMember(l,GetMeshXWidth_s);
		addMember(l,GetMeshYWidth_s);
		addMember(l,GetMeshZWidth_s);
		// No constructor is registered, so Lua can call these functions but cannot create the
		// helper.
		createTypeMetatable(l,null, typeof(RENVEVIK.ARKit.MeshInfoHelper));
	}
}
