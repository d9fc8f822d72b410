using System;
using UnityEngine.Scripting;

// This file is automatically script generated. Please do not edit manually!

[Preserve]
public class Lua_XS_BoneLookAtController_BendingSegment : SLua.LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment o;
			o=new RENVEVIK.BoneLookAtController.BendingSegment();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int get_boneTransform(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.boneTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int set_boneTransform(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			UnityEngine.Transform v;
			checkType<UnityEngine.Transform>(l,2,out v);
			self.boneTransform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int get_thresholdAngleDifference(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.thresholdAngleDifference);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int set_thresholdAngleDifference(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.thresholdAngleDifference=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int get_bendingMultiplier(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bendingMultiplier);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int set_bendingMultiplier(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.bendingMultiplier=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int get_maxAngleDifference(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxAngleDifference);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int set_maxAngleDifference(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.maxAngleDifference=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int get_maxBendingAngle(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxBendingAngle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int set_maxBendingAngle(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.maxBendingAngle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int get_responsiveness(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.responsiveness);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[Preserve]
	static public int set_responsiveness(IntPtr l) {
		try {
			RENVEVIK.BoneLookAtController.BendingSegment self=(RENVEVIK.BoneLookAtController.BendingSegment)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.responsiveness=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.BoneLookAtController.BendingSegment");
		addMember(l,"boneTransform",get_boneTransform,set_boneTransform,true);
		addMember(l,"thresholdAngleDifference",get_thresholdAngleDifference,set_thresholdAngleDifference,true);
		addMember(l,"bendingMultiplier",get_bendingMultiplier,set_bendingMultiplier,true);
		addMember(l,"maxAngleDifference",get_maxAngleDifference,set_maxAngleDifference,true);
		addMember(l,"maxBendingAngle",get_maxBendingAngle,set_maxBendingAngle,true);
		addMember(l,"responsiveness",get_responsiveness,set_responsiveness,true);
		createTypeMetatable(l,constructor, typeof(RENVEVIK.BoneLookAtController.BendingSegment));
	}
}
