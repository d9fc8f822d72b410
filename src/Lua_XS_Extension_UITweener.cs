/*
 * Binds the shared UITweener base for SLua as XS.Extension.UITweener. The rotation, scale and
 * transform tween bindings name it as their parent, so the methods and fields here serve them too.
 * Methods take any extra arguments from slot 2 onward, getters push a success flag and then the
 * value, and setters read slot 2. tweenFactor has no setter and onFinished has no getter, so from
 * Lua the first is read-only and the second is write-only.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_Extension_UITweener : LuaObject {
	/// <summary>
	/// Reads a float from slot 2 and a bool from slot 3 and passes them to Sample in that order.
	/// Only the flag is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Sample(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.Sample(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The bool in slot 2 is required. It is read before Play is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Play(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.Play(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Toggle and ResetToBeginning take no arguments beyond the instance and return only the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Toggle(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			self.Toggle();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ResetToBeginning(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			self.ResetToBeginning();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This is also bound directly on TweenRotation and TweenScale, whose wrappers cast to their
	/// own type instead of UITweener.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetStartToCurrentValue(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			self.SetStartToCurrentValue();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetEndToCurrentValue(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			self.SetEndToCurrentValue();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// method is pushed as its int value. Lua_XS_Extension_UITweener_Method registers the names
	/// Linear, EaseIn, EaseOut and EaseInOut for those numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_method(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.method);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_method(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			RENVEVIK.Extension.UITweener.Method v;
			checkEnum(l,2,out v);
			self.method=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// style also travels as an int, matching the Once, Loop and PingPong values registered for
	/// XS.Extension.UITweener.Style.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_style(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.style);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_style(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			RENVEVIK.Extension.UITweener.Style v;
			checkEnum(l,2,out v);
			self.style=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_delay(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.delay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// delay and duration are plain floats read from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_delay(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.delay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_duration(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.duration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_duration(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.duration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Registered with a null setter, so Lua can read tweenFactor but cannot assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_tweenFactor(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.tweenFactor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// checkDelegate turns the Lua value in slot 2 into an OnFinished delegate and returns an
	/// operation code. 0 replaces the handler list, 1 adds v with +=, and 2 removes it with -=. Any
	/// other code leaves onFinished unchanged but still returns true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onFinished(IntPtr l) {
		try{
			RENVEVIK.Extension.UITweener self=(RENVEVIK.Extension.UITweener)checkSelf(l);
			RENVEVIK.Extension.UITweener.OnFinished v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onFinished=v;
			else if(op==1) self.onFinished+=v;
			else if(op==2) self.onFinished-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.Extension.UITweener");
		addMember(l,Sample);
		addMember(l,Play);
		addMember(l,Toggle);
		addMember(l,ResetToBeginning);
		addMember(l,SetStartToCurrentValue);
		addMember(l,SetEndToCurrentValue);
		addMember(l,"method",get_method,set_method,true);
		addMember(l,"style",get_style,set_style,true);
		addMember(l,"delay",get_delay,set_delay,true);
		addMember(l,"duration",get_duration,set_duration,true);
		addMember(l,"tweenFactor",get_tweenFactor,null,true);
		addMember(l,"onFinished",null,set_onFinished,true);
		// MonoBehaviour is the parent, so Lua reaches its members through this type, in addition
		// to the ones listed above.
		createTypeMetatable(l,null, typeof(RENVEVIK.Extension.UITweener),typeof(UnityEngine.MonoBehaviour));
	}
}
