/*
 * Lets Lua construct a SpawnCurve from an array of CurveWrapper, a completion callback and an
 * integer, and then call OnSpawnUpdate on it with a float.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_SpawnCurve : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try{
			RENVEVIK.SpawnCurve o;
			RENVEVIK.CurveWrapper[] a1;
			// Constructor arguments start at slot 2, and slot 1 is never read here. Slot 3 holds
			// the callback and slot 4 the integer.
			checkArray(l,2,out a1);
			RENVEVIK.SpawnCurve.t_onComplete a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			o=new RENVEVIK.SpawnCurve(a1,a2,a3);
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
	static public int OnSpawnUpdate(IntPtr l) {
		try{
			RENVEVIK.SpawnCurve self=(RENVEVIK.SpawnCurve)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.OnSpawnUpdate(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.SpawnCurve");
		addMember(l,OnSpawnUpdate);
		// Passing constructor, not null, is what lets Lua create SpawnCurve instances.
		createTypeMetatable(l,constructor, typeof(RENVEVIK.SpawnCurve));
	}
}
