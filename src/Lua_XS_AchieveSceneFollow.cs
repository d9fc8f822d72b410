/*
 * Binds an AchieveSceneFollow component's methods and fields to Lua, along with its static
 * instance field. Instance wrappers start with checkSelf, which takes the component from argument
 * 1, so their own arguments begin at index 2; the static instance accessors skip that step.
 * Getters push the flag and the field value, while setters read index 2, assign the value and push
 * only the flag. reg registers everything under XS.AchieveSceneFollow and chains the metatable to
 * MonoBehaviour, so inherited members can also be reached.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_AchieveSceneFollow : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetTarget(IntPtr l) {
		try{
			// checkSelf returns the object at index 1, which is cast here. An object of another
			// type makes the cast throw InvalidCastException, and the catch turns that into a Lua
			// error.
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
			UnityEngine.Transform a1;
			// The target starts at index 2 because index 1 holds self.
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
	static public int SetSceneType(IntPtr l) {
		try{
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
			System.Int32 a1;
			// The scene type arrives as a Lua number and is converted to Int32.
			checkType(l,2,out a1);
			self.SetSceneType(a1);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
			UnityEngine.Vector3 a1;
			// SmoothMove takes three arguments at indexes 2 to 4, a Vector3 and two floats, passed
			// on in that order.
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
			pushValue(l,true);
			// The getter returns two values: the flag and the current target Transform.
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			// The field is assigned directly, without going through the SetTarget method.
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// This is a plain field write with no range check in this layer, so any float,
			// negatives included, reaches the component.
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
			RENVEVIK.AchieveSceneFollow self=(RENVEVIK.AchieveSceneFollow)checkSelf(l);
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
	static public int get_instance(IntPtr l) {
		try{
			pushValue(l,true);
			// This static accessor has no checkSelf, because instance belongs to the type and not
			// to an object.
			pushValue(l,RENVEVIK.AchieveSceneFollow.instance);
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
			RENVEVIK.AchieveSceneFollow v;
			// The value still comes from index 2, since index 1 holds the table the assignment was
			// made on.
			checkType(l,2,out v);
			RENVEVIK.AchieveSceneFollow.instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.AchieveSceneFollow");
		addMember(l,SetTarget);
		addMember(l,SetSceneType);
		addMember(l,ForceRefreshPosition);
		addMember(l,SmoothMove);
		addMember(l,UpdatePosition);
		// true marks each of these properties as per-instance.
		addMember(l,"target",get_target,set_target,true);
		addMember(l,"distance",get_distance,set_distance,true);
		addMember(l,"horizontalAngle",get_horizontalAngle,set_horizontalAngle,true);
		addMember(l,"rotationAngle",get_rotationAngle,set_rotationAngle,true);
		addMember(l,"heightOffset",get_heightOffset,set_heightOffset,true);
		addMember(l,"distanceDamping",get_distanceDamping,set_distanceDamping,true);
		// false marks instance as a static property on the type table.
		addMember(l,"instance",get_instance,set_instance,false);
		// Making MonoBehaviour the parent lets lookups fall through to inherited Unity members.
		// The null constructor leaves Lua no way to create this type directly.
		createTypeMetatable(l,null, typeof(RENVEVIK.AchieveSceneFollow),typeof(UnityEngine.MonoBehaviour));
	}
}
