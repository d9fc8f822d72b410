/*
 * Exposes a dissolve-effect MonoBehaviour to Lua under the name XS.DissolutionShaderController,
 * giving scripts two methods and read-write access to six fields. Each wrapper takes the instance
 * from stack slot 1 through checkSelf, reads any argument from slot 2, acts on the instance, then
 * pushes true as a status value ahead of any result. The count it returns includes that status, so
 * it is 1 for calls with no result and 2 when a value follows. reg must run on a Lua state to
 * build the type table and metatable through which Lua reaches these wrappers.
 */
using UnityEngine.Scripting;
using System;
using SLua;
[Preserve]
public class Lua_XS_DissolutionShaderController : LuaObject {
	/// <summary>
	/// A Lua call written as obj:ChangeToDissolutionMat(mat) puts obj in slot 1 and the Material in
	/// slot 2; the C# method returns nothing, so only the status value is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int ChangeToDissolutionMat(IntPtr l) {
		try {
			// The cast assumes slot 1 holds this controller type; a mismatch throws inside the
			// try, and the catch turns it into a Lua error.
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			UnityEngine.Material a1;
			checkType<UnityEngine.Material>(l,2,out a1);
			self.ChangeToDissolutionMat(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// error hands the exception to the Lua side, and its return value becomes the result
			// count this callback reports.
			return error(l,e);
		}
	}
	/// <summary>
	/// Same layout as ChangeToDissolutionMat, but slot 2 must hold an AnimationCurve, which is
	/// handed straight to the instance method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetDissolveRatioCurve(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			UnityEngine.AnimationCurve a1;
			checkType<UnityEngine.AnimationCurve>(l,2,out a1);
			self.SetDissolveRatioCurve(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Getters return 2 because the true status is pushed before the field value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_dissolveRatioCurve(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dissolveRatioCurve);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Setters read the new value from slot 2 and assign the field directly, with no range or null
	/// check in this wrapper, then return only the status.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_dissolveRatioCurve(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			UnityEngine.AnimationCurve v;
			checkType<UnityEngine.AnimationCurve>(l,2,out v);
			self.dissolveRatioCurve=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_dissolveRatioMultiply(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dissolveRatioMultiply);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_dissolveRatioMultiply(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			float v;
			// With no type argument, the out variable's type selects the float overload, so a Lua
			// number is read as a float.
			checkType(l,2,out v);
			self.dissolveRatioMultiply=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_totalTime(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.totalTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_totalTime(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.totalTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_currentTime(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.currentTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_currentTime(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.currentTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_delayTime(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.delayTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_delayTime(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.delayTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_usingSimpleLerp(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.usingSimpleLerp);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_usingSimpleLerp(IntPtr l) {
		try {
			RENVEVIK.DissolutionShaderController self=(RENVEVIK.DissolutionShaderController)checkSelf(l);
			bool v;
			// The bool overload of checkType reads slot 2 into the flag.
			checkType(l,2,out v);
			self.usingSimpleLerp=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		// Lua scripts find this type under the XS name rather than the C# namespace.
		getTypeTable(l,"XS.DissolutionShaderController");
		addMember(l,ChangeToDissolutionMat);
		addMember(l,SetDissolveRatioCurve);
		// The trailing true marks these as instance members, which matches getters and setters
		// that call checkSelf; each entry pairs a getter and a setter, so Lua can both read and
		// assign the field.
		addMember(l,"dissolveRatioCurve",get_dissolveRatioCurve,set_dissolveRatioCurve,true);
		addMember(l,"dissolveRatioMultiply",get_dissolveRatioMultiply,set_dissolveRatioMultiply,true);
		addMember(l,"totalTime",get_totalTime,set_totalTime,true);
		addMember(l,"currentTime",get_currentTime,set_currentTime,true);
		addMember(l,"delayTime",get_delayTime,set_delayTime,true);
		addMember(l,"usingSimpleLerp",get_usingSimpleLerp,set_usingSimpleLerp,true);
		// null leaves Lua without a constructor for this type, and MonoBehaviour is linked as the
		// parent type of the metatable.
		createTypeMetatable(l,null, typeof(RENVEVIK.DissolutionShaderController),typeof(UnityEngine.MonoBehaviour));
	}
}
