/*
 * Exposes the static members of Slate.CinematicLuaHelper to Lua through SLua. Each wrapper reads
 * its arguments from the Lua stack, calls the matching static member, and pushes a success flag
 * followed by any result. reg builds the Lua type table from every wrapper and the two static
 * table properties, then finishes it with createTypeMetatable. It must run on an open Lua state
 * before scripts use any of these names. Exceptions do not pass into Lua as they are: each one is
 * caught and handed to error, which reports it as a Lua-side failure.
 */
using System;
using SLua;
using UnityEngine;
/// <summary>
/// Preserve keeps Unity's code stripping from removing this class, since it is reached only through
/// registration and not through direct calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Slate_CinematicLuaHelper : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback lets native Lua call this static method under AOT compilation. The int
	/// returned is the number of values pushed onto the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Init_s(IntPtr l) {
		try{
			Slate.CinematicLuaHelper.Init();
			// The leading true is the success flag. With no result to return, the count is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// error reports the exception to Lua and returns its own push count, so the script
			// sees a failure result instead of an unhandled exception.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetLocalPlayerVisible_s(IntPtr l) {
		try{
			System.Boolean a1;
			// Static wrappers read their arguments from index 1, because no self value sits in
			// front of them.
			checkType(l,1,out a1);
			// The helper's result is typed object, so it is pushed through the general object
			// overload, whatever its runtime type.
			System.Object ret=Slate.CinematicLuaHelper.SetLocalPlayerVisible(a1);
			pushValue(l,true);
			pushValue(l,ret);
			// Two values reach Lua: the success flag first, then the result.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetCloneLocalPlayerObject_s(IntPtr l) {
		try{
			UnityEngine.GameObject ret=Slate.CinematicLuaHelper.GetCloneLocalPlayerObject();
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
	static public int GetLocalPlayerName_s(IntPtr l) {
		try{
			System.String ret=Slate.CinematicLuaHelper.GetLocalPlayerName();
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
	static public int GetLocalPlayerVocation_s(IntPtr l) {
		try{
			Slate.LocalPlayerVocation ret=Slate.CinematicLuaHelper.GetLocalPlayerVocation();
			pushValue(l,true);
			// The enum is cast to int and pushed with pushEnum, so Lua receives its numeric value.
			pushEnum(l,(int)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetLocalPlayerPosition_s(IntPtr l) {
		try{
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			System.Boolean ret=Slate.CinematicLuaHelper.SetLocalPlayerPosition(a1);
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
	static public int GetLocalPlayerObject_s(IntPtr l) {
		try{
			UnityEngine.GameObject ret=Slate.CinematicLuaHelper.GetLocalPlayerObject();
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
	static public int FormatToGameText_s(IntPtr l) {
		try{
			System.String a1;
			checkType(l,1,out a1);
			System.String ret=Slate.CinematicLuaHelper.FormatToGameText(a1);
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
	static public int GetSubtitleText_s(IntPtr l) {
		try{
			System.Int32 a1;
			checkType(l,1,out a1);
			// The Lua number in slot 1 is converted to Int32 before the helper sees it.
			System.String ret=Slate.CinematicLuaHelper.GetSubtitleText(a1);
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
	static public int PlayCutscene_s(IntPtr l) {
		try{
			Slate.Cutscene a1;
			// Argument 1 must be a Cutscene object already held by Lua. Only the flag is returned,
			// because PlayCutscene yields nothing.
			checkType(l,1,out a1);
			Slate.CinematicLuaHelper.PlayCutscene(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PlayCutsceneWithName_s(IntPtr l) {
		try{
			System.String a1;
			checkType(l,1,out a1);
			// Play, pause and stop by name all take a single string from index 1 and return only
			// the flag.
			Slate.CinematicLuaHelper.PlayCutsceneWithName(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PausePlayCutsceneWithName_s(IntPtr l) {
		try{
			System.String a1;
			checkType(l,1,out a1);
			Slate.CinematicLuaHelper.PausePlayCutsceneWithName(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int StopPlayCutsceneWithName_s(IntPtr l) {
		try{
			System.String a1;
			checkType(l,1,out a1);
			Slate.CinematicLuaHelper.StopPlayCutsceneWithName(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsLuaEnvironmentAvailable_s(IntPtr l) {
		try{
			System.Boolean ret=Slate.CinematicLuaHelper.IsLuaEnvironmentAvailable();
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
	static public int SetCutsceneListener_s(IntPtr l) {
		try{
			Slate.CutsceneEventType a1;
			// The event type is read with checkEnum from its number. The function in slot 2 is
			// wrapped as an SLua.LuaFunction reference and handed to the helper.
			checkEnum(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			Slate.CinematicLuaHelper.SetCutsceneListener(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetCinematicCameraCullingMask_s(IntPtr l) {
		try{
			System.String a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			// The string and the boolean are read from indexes 1 and 2 and passed on in that
			// order.
			checkType(l,2,out a2);
			Slate.CinematicLuaHelper.SetCinematicCameraCullingMask(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetCurrentLocalPlayerGroupActor_s(IntPtr l) {
		try{
			Slate.Cutscene a1;
			// The cutscene at index 1 is passed in, and the GameObject the helper returns is
			// pushed after the flag.
			checkType(l,1,out a1);
			UnityEngine.GameObject ret=Slate.CinematicLuaHelper.GetCurrentLocalPlayerGroupActor(a1);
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
	static public int GetCinematicCamera_s(IntPtr l) {
		try{
			UnityEngine.Camera ret=Slate.CinematicLuaHelper.GetCinematicCamera();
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
	static public int SetUIVignetteMaskVisible_s(IntPtr l) {
		try{
			System.Boolean a1;
			checkType(l,1,out a1);
			Slate.CinematicLuaHelper.SetUIVignetteMaskVisible(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetUIVignetteMaskVisible_s(IntPtr l) {
		try{
			System.Boolean ret=Slate.CinematicLuaHelper.GetUIVignetteMaskVisible();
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
	static public int get_pkgCinematicMgrLuaTableName(IntPtr l) {
		try{
			pushValue(l,true);
			// The stored table name is pushed as is; this layer applies no default.
			pushValue(l,Slate.CinematicLuaHelper.pkgCinematicMgrLuaTableName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_pkgCinematicMgrLuaTableName(IntPtr l) {
		try{
			System.String v;
			// Property setters read the new value from index 2, even for this static field,
			// because index 1 holds the table the assignment was made on.
			checkType(l,2,out v);
			Slate.CinematicLuaHelper.pkgCinematicMgrLuaTableName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_pkgCinematicMgrLuaTable(IntPtr l) {
		try{
			pushValue(l,true);
			// The stored LuaTable reference is returned to Lua, so scripts get the same table
			// object and not a copy.
			pushValue(l,Slate.CinematicLuaHelper.pkgCinematicMgrLuaTable);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_pkgCinematicMgrLuaTable(IntPtr l) {
		try{
			SLua.LuaTable v;
			checkType(l,2,out v);
			// The assignment replaces the stored LuaTable reference for every later caller of the
			// getter.
			Slate.CinematicLuaHelper.pkgCinematicMgrLuaTable=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable opens the Lua table under this name. Each addMember below stores a wrapper
		// in it under the wrapper's own method name.
		getTypeTable(l,"Slate.CinematicLuaHelper");
		addMember(l,Init_s);
		addMember(l,SetLocalPlayerVisible_s);
		addMember(l,GetCloneLocalPlayerObject_s);
		addMember(l,GetLocalPlayerName_s);
		addMember(l,GetLocalPlayerVocation_s);
		addMember(l,SetLocalPlayerPosition_s);
		addMember(l,GetLocalPlayerObject_s);
		addMember(l,FormatToGameText_s);
		addMember(l,GetSubtitleText_s);
		addMember(l,PlayCutscene_s);
		addMember(l,PlayCutsceneWithName_s);
		addMember(l,PausePlayCutsceneWithName_s);
		addMember(l,StopPlayCutsceneWithName_s);
		addMember(l,IsLuaEnvironmentAvailable_s);
		addMember(l,SetCutsceneListener_s);
		addMember(l,SetCinematicCameraCullingMask_s);
		addMember(l,GetCurrentLocalPlayerGroupActor_s);
		addMember(l,GetCinematicCamera_s);
		addMember(l,SetUIVignetteMaskVisible_s);
		addMember(l,GetUIVignetteMaskVisible_s);
		// Each named property pairs a getter with a setter. The final false marks it as static, so
		// it lives on the type and not on instances.
		addMember(l,"pkgCinematicMgrLuaTableName",get_pkgCinematicMgrLuaTableName,set_pkgCinematicMgrLuaTableName,false);
		addMember(l,"pkgCinematicMgrLuaTable",get_pkgCinematicMgrLuaTable,set_pkgCinematicMgrLuaTable,false);
		// createTypeMetatable finishes the table. A null constructor means Lua cannot create
		// instances, and no parent type is given.
		createTypeMetatable(l,null, typeof(Slate.CinematicLuaHelper));
	}
}
