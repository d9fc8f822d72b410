/*
 * Binds UIPlayTween to SLua as XS.Extension.UIPlayTween, exposing Play and five read-write fields,
 * with MonoBehaviour as the parent type. Plain fields go through pushValue and checkType. The
 * three enum fields (playDirection, ifDisabledOnPlay and disableWhenFinished) travel as integers
 * through pushEnum and checkEnum. Each wrapper pushes true first and returns the number of values
 * it pushed; exceptions go to error.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_Extension_UIPlayTween : LuaObject {
	/// <summary>
	/// Calls Play with no arguments and returns only the success flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Play(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			self.Play();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_tweenTarget(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.tweenTarget);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The GameObject read from slot 2 replaces tweenTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_tweenTarget(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.tweenTarget=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The enum is cast to int before it is pushed, so Lua sees the underlying number of the
	/// Direction value, not its name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_playDirection(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.playDirection);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// checkEnum turns the number in slot 2 back into a Direction. It reverses the int cast done in
	/// get_playDirection.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_playDirection(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			RENVEVIK.Extension.Direction v;
			checkEnum(l,2,out v);
			self.playDirection=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_resetOnPlay(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.resetOnPlay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Reads a Lua boolean from slot 2 into resetOnPlay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_resetOnPlay(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.resetOnPlay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Uses the same int cast as playDirection, here for an EnableCondition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ifDisabledOnPlay(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.ifDisabledOnPlay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slot 2 is read as an EnableCondition, the type of ifDisabledOnPlay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ifDisabledOnPlay(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			RENVEVIK.Extension.EnableCondition v;
			checkEnum(l,2,out v);
			self.ifDisabledOnPlay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_disableWhenFinished(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.disableWhenFinished);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Slot 2 is read as a DisableCondition. The matching getter pushes it back as an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_disableWhenFinished(IntPtr l) {
		try{
			RENVEVIK.Extension.UIPlayTween self=(RENVEVIK.Extension.UIPlayTween)checkSelf(l);
			RENVEVIK.Extension.DisableCondition v;
			checkEnum(l,2,out v);
			self.disableWhenFinished=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.Extension.UIPlayTween");
		addMember(l,Play);
		// Each field is registered with both a getter and a setter and with the instance flag set
		// to true, so all five are read-write on instances.
		addMember(l,"tweenTarget",get_tweenTarget,set_tweenTarget,true);
		addMember(l,"playDirection",get_playDirection,set_playDirection,true);
		addMember(l,"resetOnPlay",get_resetOnPlay,set_resetOnPlay,true);
		addMember(l,"ifDisabledOnPlay",get_ifDisabledOnPlay,set_ifDisabledOnPlay,true);
		addMember(l,"disableWhenFinished",get_disableWhenFinished,set_disableWhenFinished,true);
		// The parent here is MonoBehaviour, not UITweener, so tween members such as Sample are not
		// inherited through this binding.
		createTypeMetatable(l,null, typeof(RENVEVIK.Extension.UIPlayTween),typeof(UnityEngine.MonoBehaviour));
	}
}
