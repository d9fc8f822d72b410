/*
 * Gives Lua static helpers on TransfomUtility. Lua can set or read a Transform's position as three
 * separate floats, and call GameObjectPosMapToUIWidgetPos with GameObjects, a float and a Camera.
 * Arguments start at slot 1 because every function is static.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_TransfomUtility : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetTransformPosition_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			// The Transform is in slot 1 and the floats in slots 2, 3 and 4, passed in that order.
			RENVEVIK.TransfomUtility.SetTransformPosition(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetTransformPosition_s(IntPtr l) {
		try {
			UnityEngine.Transform a1;
			checkType(l,1,out a1);
			System.Single a2;
			System.Single a3;
			System.Single a4;
			// GetTransformPosition fills the three out floats. Lua gets four values: the flag,
			// then a2, a3 and a4 in that order.
			RENVEVIK.TransfomUtility.GetTransformPosition(a1,out a2,out a3,out a4);
			pushValue(l,true);
			pushValue(l,a2);
			pushValue(l,a3);
			pushValue(l,a4);
			return 4;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GameObjectPosMapToUIWidgetPos_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			UnityEngine.GameObject a3;
			checkType(l,3,out a3);
			UnityEngine.Camera a4;
			checkType(l,4,out a4);
			UnityEngine.GameObject a5;
			checkType(l,5,out a5);
			// Argument order is GameObject, float, GameObject, Camera, GameObject, in slots 1 to
			// 5. Only the success flag comes back.
			RENVEVIK.TransfomUtility.GameObjectPosMapToUIWidgetPos(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.TransfomUtility");
		addMember(l,SetTransformPosition_s);
		addMember(l,GetTransformPosition_s);
		addMember(l,GameObjectPosMapToUIWidgetPos_s);
		createTypeMetatable(l,null, typeof(RENVEVIK.TransfomUtility));
	}
}
