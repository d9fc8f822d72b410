#if LOADSLUA


using System;
using SLua;
using RENVEVIK;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_JavaMethodClass : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			JavaMethodClass o;
			o=new JavaMethodClass();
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
	static public int CallInstanceMethod_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			string a4;
			checkType(l,4,out a4);
			JavaMethodClass.CallInstanceMethod(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CallMethodReturnBoolean_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			var ret=JavaMethodClass.CallMethodReturnBoolean(a1,a2);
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
	static public int CallMethodReturnString_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			var ret=JavaMethodClass.CallMethodReturnString(a1,a2);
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
	static public int CallMethodReturnInt_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			var ret=JavaMethodClass.CallMethodReturnInt(a1,a2);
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
	static public int CallMethod_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			JavaMethodClass.CallMethod(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CommitEvent_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			JavaMethodClass.CommitEvent(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetRoleData_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			long a3;
			checkType(l,3,out a3);
			string a4;
			checkType(l,4,out a4);
			long a5;
			checkType(l,5,out a5);
			long a6;
			checkType(l,6,out a6);
			string a7;
			checkType(l,7,out a7);
			string a8;
			checkType(l,8,out a8);
			long a9;
			checkType(l,9,out a9);
			long a10;
			checkType(l,10,out a10);
			long a11;
			checkType(l,11,out a11);
			string a12;
			checkType(l,12,out a12);
			long a13;
			checkType(l,13,out a13);
			long a14;
			checkType(l,14,out a14);
			long a15;
			checkType(l,15,out a15);
			long a16;
			checkType(l,16,out a16);
			string a17;
			checkType(l,17,out a17);
			string a18;
			checkType(l,18,out a18);
			long a19;
			checkType(l,19,out a19);
			JavaMethodClass.SetRoleData(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11,a12,a13,a14,a15,a16,a17,a18,a19);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CallMethodEx_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			JavaMethodClass.CallMethodEx(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CallMethodExReturnBoolean_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			var ret=JavaMethodClass.CallMethodExReturnBoolean(a1,a2,a3);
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
	static public int InitEjoySDKLua_s(IntPtr l) {
		try {
			var ret=JavaMethodClass.InitEjoySDKLua();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"RENVEVIK.JavaMethodClass");
		addMember(l,CallInstanceMethod_s);
		addMember(l,CallMethodReturnBoolean_s);
		addMember(l,CallMethodReturnString_s);
		addMember(l,CallMethodReturnInt_s);
		addMember(l,CallMethod_s);
		addMember(l,CommitEvent_s);
		addMember(l,SetRoleData_s);
		addMember(l,CallMethodEx_s);
		addMember(l,CallMethodExReturnBoolean_s);
		addMember(l,InitEjoySDKLua_s);
		createTypeMetatable(l,constructor, typeof(JavaMethodClass));
	}
}
#endif
