/*
 * Exposes the RENVEVIK.GrassGroup component to Lua under the name "XS.GrassGroup" through SLua.
 * Each wrapper reads its arguments from the Lua stack and forwards them to the matching C# method
 * or field. It then pushes true as a success flag, followed by any result, and returns how many
 * values it pushed. Instance wrappers get the component from stack slot 1 through checkSelf, while
 * the _s wrappers and the interactObjects accessors use class-level members and have no self. reg
 * builds the type table, and none of these members can be reached from Lua until it runs.
 */
using System;
using SLua;
using System.Collections.Generic;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_GrassGroup : LuaObject {
	/// <summary>
	/// Empty constructor: every wrapper is static and works only on the Lua state passed to it.
	/// </summary>
	public Lua_XS_GrassGroup() {
	}

	/// <summary>
	/// MonoPInvokeCallback allows this static method to be given to native Lua as a callback, and
	/// Preserve keeps build stripping from removing it, because it is reached only through the
	/// delegate registered in reg.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int InitTrackTexture(IntPtr l) {
		try {
			// checkSelf resolves the object in slot 1, and the cast throws if it is not a
			// GrassGroup. The catch below then reports that as a Lua error, so no managed
			// exception leaves the callback.
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			self.InitTrackTexture();
			// InitTrackTexture returns nothing, so only the success flag is pushed and the count
			// is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int ClearTrackTextureInfo(IntPtr l) {
		try {
			// Same shape as InitTrackTexture: resolve self, forward the call, then report success
			// with one value.
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			self.ClearTrackTextureInfo();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int AddInteractObject_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			// Static wrapper with no self on the stack, so the GameObject argument is read from
			// slot 1 rather than slot 2.
			checkType(l,1,out a1);
			RENVEVIK.GrassGroup.AddInteractObject(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int ClearAllInteractObjects_s(IntPtr l) {
		try {
			// Reads no arguments, so any values Lua passes are ignored.
			RENVEVIK.GrassGroup.ClearAllInteractObjects();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_interactObjects(IntPtr l) {
		try {
			pushValue(l,true);
			// Static field, so checkSelf is not used. Two values are returned: the flag, then the
			// list.
			pushValue(l,RENVEVIK.GrassGroup.interactObjects);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_interactObjects(IntPtr l) {
		try {
			System.Collections.Generic.List<UnityEngine.GameObject> v;
			// Setters read the new value from slot 2, because slot 1 holds the receiver of the
			// assignment.
			checkType(l,2,out v);
			// Replaces the static list reference itself, so the change is shared by every
			// GrassGroup rather than stored on one instance.
			RENVEVIK.GrassGroup.interactObjects=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_interactRadius(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			pushValue(l,true);
			// The float follows the flag. For example, a radius of 2.5 yields the pair (true,
			// 2.5), and the function returns 2.
			pushValue(l,self.interactRadius);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_interactRadius(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			System.Single v;
			// The Lua number in slot 2 is converted to a single-precision float before it is
			// stored on this instance.
			checkType(l,2,out v);
			self.interactRadius=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_leftVertex(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.leftVertex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_leftVertex(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			UnityEngine.Vector3 v;
			// leftVertex, rightVertex, topVertex and downVertex setters all follow this pattern:
			// slot 2 is converted to a Vector3, stored on the instance, and the call reports
			// success. Because Vector3 is a value type, the field receives a copy.
			checkType(l,2,out v);
			self.leftVertex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_rightVertex(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.rightVertex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_rightVertex(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.rightVertex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_topVertex(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.topVertex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_topVertex(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.topVertex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_downVertex(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.downVertex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_downVertex(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.downVertex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_luaControl(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.luaControl);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_luaControl(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			System.Boolean v;
			// Slot 2 is read as a bool and stored on this instance only.
			checkType(l,2,out v);
			self.luaControl=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_interactRecoverSpeed(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.interactRecoverSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_interactRecoverSpeed(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// Same float-setter pattern as interactRadius: the value comes from slot 2 and is
			// stored on the resolved instance.
			self.interactRecoverSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_heightChangeSpeed(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.heightChangeSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_heightChangeSpeed(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.heightChangeSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_directionChangeSpeed(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.directionChangeSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_directionChangeSpeed(IntPtr l) {
		try {
			RENVEVIK.GrassGroup self=(RENVEVIK.GrassGroup)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.directionChangeSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	public static void reg(IntPtr l) {
		// Opens the Lua table named "XS.GrassGroup", which the addMember calls below fill.
		getTypeTable(l,"XS.GrassGroup");
		addMember(l,InitTrackTexture);
		addMember(l,ClearTrackTextureInfo);
		addMember(l,AddInteractObject_s);
		addMember(l,ClearAllInteractObjects_s);
		// The final argument marks instance (true) versus static (false) members. interactObjects
		// is false because its accessors use the static field with no checkSelf, and the remaining
		// properties are true and resolve self from slot 1.
		addMember(l,"interactObjects",get_interactObjects,set_interactObjects,false);
		addMember(l,"interactRadius",get_interactRadius,set_interactRadius,true);
		addMember(l,"leftVertex",get_leftVertex,set_leftVertex,true);
		addMember(l,"rightVertex",get_rightVertex,set_rightVertex,true);
		addMember(l,"topVertex",get_topVertex,set_topVertex,true);
		addMember(l,"downVertex",get_downVertex,set_downVertex,true);
		addMember(l,"luaControl",get_luaControl,set_luaControl,true);
		addMember(l,"interactRecoverSpeed",get_interactRecoverSpeed,set_interactRecoverSpeed,true);
		addMember(l,"heightChangeSpeed",get_heightChangeSpeed,set_heightChangeSpeed,true);
		addMember(l,"directionChangeSpeed",get_directionChangeSpeed,set_directionChangeSpeed,true);
		// Links this metatable to the MonoBehaviour binding as its parent type, so Lua sees
		// GrassGroup as derived from MonoBehaviour.
		createTypeMetatable(l,null, typeof(RENVEVIK.GrassGroup),typeof(UnityEngine.MonoBehaviour));
	}
}
