/*
 * Exposes the SmoothFollow MonoBehaviour to Lua through SLua: four methods, eight per-object
 * fields and the static instance field. Each is wrapped in a function that reads its Lua
 * arguments, forwards them to the component and reports success. SmoothFollow is a class, so
 * checkSelf hands back the live component itself, and setters change it directly without the
 * setBack that struct wrappers need. reg builds the type table, attaches the members and registers
 * the type with no constructor under a MonoBehaviour base.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_SmoothFollow : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetTarget(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			UnityEngine.Transform a1;
			checkType(l,2,out a1);
			self.SetTarget(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ForceRefreshPosition(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			self.ForceRefreshPosition();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SmoothMove(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.SmoothMove(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int UpdatePosition(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			self.UpdatePosition();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_target(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.target);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_target(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			// The assignment goes straight to the live component, so the new target takes effect
			// on that object at once.
			self.target=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_distance(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.distance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_distance(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			System.Single v;
			// checkType converts the Lua number to a float before it is stored. The same pattern
			// repeats for each float field below.
			checkType(l,2,out v);
			self.distance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_horizontalAngle(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.horizontalAngle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_horizontalAngle(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.horizontalAngle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_rotationAngle(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.rotationAngle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_rotationAngle(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.rotationAngle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_heightOffset(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.heightOffset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_heightOffset(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.heightOffset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_distanceDamping(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.distanceDamping);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_distanceDamping(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.distanceDamping=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_maxDistance(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_maxDistance(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.maxDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_minDistance(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.minDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_minDistance(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow self=(RENVEVIK.SmoothFollow)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.minDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_instance(IntPtr l) {
		try{
			pushValue(l,true);
			pushValue(l,RENVEVIK.SmoothFollow.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_instance(IntPtr l) {
		try{
			RENVEVIK.SmoothFollow v;
			// The new value sits at index 2 even in this static setter, because index 1 holds the
			// table the assignment was made on.
			checkType(l,2,out v);
			RENVEVIK.SmoothFollow.instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.SmoothFollow");
		// addMember without a name registers each method under its own C# method name.
		addMember(l,SetTarget);
		addMember(l,ForceRefreshPosition);
		addMember(l,SmoothMove);
		addMember(l,UpdatePosition);
		addMember(l,"target",get_target,set_target,true);
		addMember(l,"distance",get_distance,set_distance,true);
		addMember(l,"horizontalAngle",get_horizontalAngle,set_horizontalAngle,true);
		addMember(l,"rotationAngle",get_rotationAngle,set_rotationAngle,true);
		addMember(l,"heightOffset",get_heightOffset,set_heightOffset,true);
		addMember(l,"distanceDamping",get_distanceDamping,set_distanceDamping,true);
		addMember(l,"maxDistance",get_maxDistance,set_maxDistance,true);
		addMember(l,"minDistance",get_minDistance,set_minDistance,true);
		// false registers instance as a static member of the type table, unlike the true used for
		// the per-object fields above.
		addMember(l,"instance",get_instance,set_instance,false);
		// A null constructor means Lua cannot create a SmoothFollow by calling the type.
		// MonoBehaviour is named as the base type SLua links this table to.
		createTypeMetatable(l,null, typeof(RENVEVIK.SmoothFollow),typeof(UnityEngine.MonoBehaviour));
	}
}
