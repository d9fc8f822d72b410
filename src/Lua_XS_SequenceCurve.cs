/*
 * Lets Lua create a SequenceCurve from an array of CurveWrapper values, a completion delegate and
 * an integer, and then call OnSequenceUpdate on it with a float.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_SequenceCurve : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try{
			RENVEVIK.SequenceCurve o;
			RENVEVIK.CurveWrapper[] a1;
			// Arguments start at index 2 because index 1 holds the type table the constructor was
			// called on. The Lua function at index 3 is converted into the t_onComplete delegate.
			checkArray(l,2,out a1);
			RENVEVIK.SequenceCurve.t_onComplete a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			o=new RENVEVIK.SequenceCurve(a1,a2,a3);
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
	static public int OnSequenceUpdate(IntPtr l) {
		try{
			RENVEVIK.SequenceCurve self=(RENVEVIK.SequenceCurve)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.OnSequenceUpdate(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.SequenceCurve");
		addMember(l,OnSequenceUpdate);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.SequenceCurve));
	}
}
