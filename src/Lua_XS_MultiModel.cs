/*
 * Exposes the MultiModel component to Lua as XS.MultiModel. Lua gets one method, TriggerDodge,
 * plus read-write access to a trigger flag, five float fields, a Transform and a Material. Each
 * callback reads the target object from Lua stack slot 1 with checkSelf and any arguments from
 * slot 2 onward. It then pushes true as a success flag, followed by any result, and returns how
 * many values it pushed. reg builds the type table once for a Lua state, pairing each getter and
 * setter under its field name.
 */
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_XS_MultiModel : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback lets this static method be handed to native Lua code as a function
	/// pointer under ahead-of-time compilation. Preserve keeps the code stripper from removing it,
	/// since no C# code calls it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int TriggerDodge(IntPtr l) {
		try {
			// checkSelf takes slot 1, the object the method was called on. A Lua call
			// obj:TriggerDodge(flag, fn) therefore puts flag in slot 2 and fn in slot 3.
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			RENVEVIK.MultiModel.OnComplete a2;
			// checkDelegate turns the Lua value in slot 3 into an OnComplete delegate, so a Lua
			// function can serve as the completion callback.
			LuaDelegation.checkDelegate(l,3,out a2);
			var ret=self.TriggerDodge(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			// Two values go back to Lua: the success flag first, then TriggerDodge's result.
			return 2;
		}
		catch(Exception e) {
			// The catch stops a C# exception from unwinding through native Lua frames. Whatever
			// error returns is passed straight back as the result count.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_trigger(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.trigger);
			// Getters return 2 because the success flag comes before the field value.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_trigger(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.trigger=v;
			pushValue(l,true);
			// Setters push only the success flag and return 1; the assigned value is not pushed
			// back.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fFadeSpeed(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			pushValue(l,true);
			// Getters read the field directly each time, so Lua always sees the current value
			// rather than one cached in the binding.
			pushValue(l,self.fFadeSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fFadeSpeed(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.fFadeSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fSpeed(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fSpeed(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.fSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fDistance(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fDistance(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.fDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fHoldTime(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fHoldTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fHoldTime(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.fHoldTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fMinInterval(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fMinInterval);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fMinInterval(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.fMinInterval=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_modelTransform(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.modelTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_modelTransform(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.modelTransform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_templateSource(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.templateSource);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_templateSource(IntPtr l) {
		try {
			RENVEVIK.MultiModel self=(RENVEVIK.MultiModel)checkSelf(l);
			UnityEngine.Material v;
			checkType(l,2,out v);
			self.templateSource=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.MultiModel");
		// With no name given, addMember registers TriggerDodge under the C# method's own name as
		// an instance function.
		addMember(l,TriggerDodge);
		// The trailing true marks each property as an instance property, read and written on a
		// MultiModel object rather than on the type table.
		addMember(l,"trigger",get_trigger,set_trigger,true);
		addMember(l,"fFadeSpeed",get_fFadeSpeed,set_fFadeSpeed,true);
		addMember(l,"fSpeed",get_fSpeed,set_fSpeed,true);
		addMember(l,"fDistance",get_fDistance,set_fDistance,true);
		addMember(l,"fHoldTime",get_fHoldTime,set_fHoldTime,true);
		addMember(l,"fMinInterval",get_fMinInterval,set_fMinInterval,true);
		addMember(l,"modelTransform",get_modelTransform,set_modelTransform,true);
		addMember(l,"templateSource",get_templateSource,set_templateSource,true);
		// A null constructor means Lua cannot create a MultiModel and only handles instances
		// obtained elsewhere. MonoBehaviour is the parent type, so inherited members resolve
		// through that type's binding.
		createTypeMetatable(l,null, typeof(RENVEVIK.MultiModel),typeof(UnityEngine.MonoBehaviour));
	}
}
