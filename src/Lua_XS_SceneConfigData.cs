/*
 * Exposes the public fields of RENVEVIK.SceneConfigData to Lua through SLua, under the Lua type
 * name XS.SceneConfigData. Each field has a getter and a setter with the LuaCSFunction signature.
 * reg binds every pair to a field name and then builds the metatable, so getTypeTable must run
 * first and createTypeMetatable last. Getters push a true flag and then the field value and return
 * 2. Setters read the new value from stack index 2, write it, push true and return 1. An exception
 * in any accessor is passed to error(l,e) instead of leaving the callback.
 */
using System;
using SLua;
using UnityEngine.Scripting;
/// <summary>
/// Preserve keeps Unity's managed code stripping from removing this class and its static accessors,
/// which are reached only through the delegates registered in reg.
/// </summary>
[Preserve]
public class Lua_XS_SceneConfigData : LuaObject {
	/// <summary>
	/// The class holds only static accessors, so this empty constructor sets up no state.
	/// </summary>
	public Lua_XS_SceneConfigData() {}

	/// <summary>
	/// MonoPInvokeCallback lets this static method be handed to the native Lua runtime as a
	/// callback on ahead-of-time platforms such as IL2CPP; without it those builds cannot marshal
	/// the delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_battleRoleAmbient(IntPtr l) {
		try {
			// checkSelf reads stack index 1, the object the Lua field access was made on. If that
			// object is not a SceneConfigData, the cast throws and the catch below handles it.
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			// The leading true is the status flag that every getter here pushes before the value,
			// which is why the method reports 2 results instead of 1.
			pushValue(l,true);
			pushValue(l,self.battleRoleAmbient);
			return 2;
		} catch(Exception e) {
			// Whatever error(l,e) returns is used as the result count, so the failure path needs
			// no separate push here.
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_battleRoleAmbient(IntPtr l) {
		// self and v are declared before the try and v is given a default, because checkType takes
		// v by ref and C# requires a ref argument to be definitely assigned.
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Color v=default(UnityEngine.Color);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			// checkType reads the new value from stack index 2 (index 1 is the object). If it
			// throws, the assignment below is skipped and battleRoleAmbient keeps its old color.
			checkType(l,2,ref v);
			self.battleRoleAmbient=v;
			pushValue(l,true);
			// Only the true flag is returned; the setter does not echo the stored value back to
			// Lua.
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_battleRoleRealTimeValue(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			// The float field is pushed straight to Lua as a number, with no scaling or clamping.
			pushValue(l,self.battleRoleRealTimeValue);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_battleRoleRealTimeValue(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Single v;
			// The float overload uses out, so v needs no initial value, unlike the Color setters
			// that pass by ref.
			checkType(l,2,out v);
			// The field is a System.Single, so a Lua number with more precision than a float keeps
			// only float precision once stored. No range check is made, so negative values are
			// stored as given.
			self.battleRoleRealTimeValue=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_battleRoleBakedValue(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.battleRoleBakedValue);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_battleRoleBakedValue(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// battleRoleBakedValue is written independently of battleRoleRealTimeValue; setting
			// one never changes the other.
			self.battleRoleBakedValue=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_heightFogColor(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			// UnityEngine.Color is a struct, so Lua receives a copy. Changing its channels in Lua
			// leaves heightFogColor unchanged until the whole color is passed back through
			// set_heightFogColor.
			pushValue(l,self.heightFogColor);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_heightFogColor(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Color v=default(UnityEngine.Color);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			// The color is stored exactly as read. No clamping to the 0–1 range happens here, so a
			// channel such as 1.5 is kept as 1.5.
			checkType(l,2,ref v);
			self.heightFogColor=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_heightGradientFogColor(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			// As with heightFogColor, the gradient color reaches Lua as a copy of the struct.
			pushValue(l,self.heightGradientFogColor);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_heightGradientFogColor(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Color v=default(UnityEngine.Color);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			checkType(l,2,ref v);
			self.heightGradientFogColor=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_heightFogBasis(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.heightFogBasis);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_heightFogBasis(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Single v;
			// heightFogBasis is read with the same float overload as the other single-precision
			// fields.
			checkType(l,2,out v);
			self.heightFogBasis=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_heightFogHeight(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.heightFogHeight);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_heightFogHeight(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The setter accepts any float, including zero or negative heights, without
			// validation.
			self.heightFogHeight=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_heightFogDensity(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.heightFogDensity);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_heightFogDensity(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// Density is stored as given. A value of 0 is written like any other number, with no
			// special handling in this binding.
			self.heightFogDensity=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_inverseHeightFogColor(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			// inverseHeightFogColor is a separate field from heightFogColor, and each has its own
			// getter and setter pair.
			pushValue(l,self.inverseHeightFogColor);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_inverseHeightFogColor(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Color v=default(UnityEngine.Color);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			checkType(l,2,ref v);
			self.inverseHeightFogColor=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_inverseHeightFogHeight(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.inverseHeightFogHeight);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_inverseHeightFogHeight(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The inverse fog height and density fields each have their own setter. Changing one
			// of them from Lua does not alter the matching heightFog value.
			self.inverseHeightFogHeight=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_inverseHeightFogDensity(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.inverseHeightFogDensity);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_inverseHeightFogDensity(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.inverseHeightFogDensity=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_fogOfWarColor(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			// fogOfWarColor is pushed like the other Color fields. Its on/off state is the
			// separate boolean isOpenFow.
			pushValue(l,self.fogOfWarColor);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_fogOfWarColor(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Color v=default(UnityEngine.Color);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			// A failing read from index 2 leaves fogOfWarColor unchanged, because the assignment
			// comes after checkType.
			checkType(l,2,ref v);
			self.fogOfWarColor=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_globalColor(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.globalColor);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_globalColor(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Color v=default(UnityEngine.Color);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			checkType(l,2,ref v);
			// globalColor is assigned on its own; nothing here also updates the character or
			// building colors.
			self.globalColor=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_sceneCharacterColor(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sceneCharacterColor);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_sceneCharacterColor(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Color v=default(UnityEngine.Color);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			checkType(l,2,ref v);
			// Setting sceneCharacterColor has no effect on sceneBuildingColor, and the reverse is
			// also true.
			self.sceneCharacterColor=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_sceneBuildingColor(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sceneBuildingColor);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_sceneBuildingColor(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Color v=default(UnityEngine.Color);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			checkType(l,2,ref v);
			self.sceneBuildingColor=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_noUpdate4Editor(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			// The bool is pushed to Lua as a boolean after the true status flag, so Lua receives
			// two booleans on the stack.
			pushValue(l,self.noUpdate4Editor);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_noUpdate4Editor(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Boolean v;
			// Booleans use the out overload of checkType, read from the same stack index 2 as
			// every other setter.
			checkType(l,2,out v);
			self.noUpdate4Editor=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isOpenHeightFog(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isOpenHeightFog);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isOpenHeightFog(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// isOpenHeightFog is written without touching any heightFog color, height or density
			// field.
			self.isOpenHeightFog=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_isOpenFow(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isOpenFow);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_isOpenFow(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// isOpenFow is stored independently of fogOfWarColor.
			self.isOpenFow=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_shadowDirection(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			// UnityEngine.Vector3 is a struct, so Lua gets a copy of shadowDirection. To change a
			// single axis, read the vector, edit it, and assign it back.
			pushValue(l,self.shadowDirection);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_shadowDirection(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Vector3 v=default(UnityEngine.Vector3);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			// The vector is stored exactly as read. It is not normalized, so a zero vector or a
			// long vector is kept unchanged.
			checkType(l,2,ref v);
			self.shadowDirection=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_shadowOffset(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.shadowOffset);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_shadowOffset(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Vector3 v=default(UnityEngine.Vector3);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			checkType(l,2,ref v);
			// shadowOffset goes through the same by-ref Vector3 read as shadowDirection, but into
			// its own field.
			self.shadowOffset=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_sceneSnowMaterialEffect(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sceneSnowMaterialEffect);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_sceneSnowMaterialEffect(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// sceneSnowMaterialEffect is a plain boolean assignment. This binding does not also
			// change sceneSnowColor or sceneSnowIntensity.
			self.sceneSnowMaterialEffect=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_sceneSnowColor(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sceneSnowColor);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_sceneSnowColor(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Color v=default(UnityEngine.Color);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			checkType(l,2,ref v);
			// The snow color is stored without clamping, like the other Color setters.
			self.sceneSnowColor=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_sceneSnowIntensity(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sceneSnowIntensity);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_sceneSnowIntensity(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// Snow intensity is stored as a float with no range check, so values above 1 or below
			// 0 are kept.
			self.sceneSnowIntensity=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_smallMapCutWindowSize(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			// UnityEngine.Vector2 is a struct, so the window size reaches Lua as a copy and must
			// be assigned back to take effect.
			pushValue(l,self.smallMapCutWindowSize);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_smallMapCutWindowSize(IntPtr l) {
		RENVEVIK.SceneConfigData self=null;
		UnityEngine.Vector2 v=default(UnityEngine.Vector2);
		try {
			self=(RENVEVIK.SceneConfigData)checkSelf(l);
			// Both components are taken as given. Zero or negative sizes are not rejected here.
			checkType(l,2,ref v);
			self.smallMapCutWindowSize=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_smallMapData_scene(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			// smallMapData_scene is the nested RENVEVIK.SceneConfigData.SmallMapData type, pushed
			// with the same pushValue call as the other fields.
			pushValue(l,self.smallMapData_scene);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_smallMapData_scene(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			RENVEVIK.SceneConfigData.SmallMapData v;
			// This nested type is read with checkValueType instead of checkType. The whole value
			// then replaces smallMapData_scene in a single assignment.
			checkValueType(l,2,out v);
			self.smallMapData_scene=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_smallMapData_nav(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.smallMapData_nav);
			return 2;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_smallMapData_nav(IntPtr l) {
		try {
			RENVEVIK.SceneConfigData self=(RENVEVIK.SceneConfigData)checkSelf(l);
			RENVEVIK.SceneConfigData.SmallMapData v;
			// smallMapData_nav is read the same way as smallMapData_scene but kept in its own
			// field, so writing one never touches the other.
			checkValueType(l,2,out v);
			self.smallMapData_nav=v;
			pushValue(l,true);
			return 1;
		} catch(Exception e) {
			return error(l,e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable opens the table that the following addMember calls fill. Lua scripts see
		// the type as XS.SceneConfigData, not under its C# namespace RENVEVIK.
		getTypeTable(l,"XS.SceneConfigData");
		// Each addMember binds a Lua-visible name to its getter and setter. The final true
		// registers it as an instance member, so it is reached on an object rather than on the
		// type table. The string is what Lua scripts use, so renaming the C# field alone does not
		// change it.
		addMember(l,"battleRoleAmbient",get_battleRoleAmbient,set_battleRoleAmbient,true);
		addMember(l,"battleRoleRealTimeValue",get_battleRoleRealTimeValue,set_battleRoleRealTimeValue,true);
		addMember(l,"battleRoleBakedValue",get_battleRoleBakedValue,set_battleRoleBakedValue,true);
		addMember(l,"heightFogColor",get_heightFogColor,set_heightFogColor,true);
		addMember(l,"heightGradientFogColor",get_heightGradientFogColor,set_heightGradientFogColor,true);
		addMember(l,"heightFogBasis",get_heightFogBasis,set_heightFogBasis,true);
		addMember(l,"heightFogHeight",get_heightFogHeight,set_heightFogHeight,true);
		addMember(l,"heightFogDensity",get_heightFogDensity,set_heightFogDensity,true);
		addMember(l,"inverseHeightFogColor",get_inverseHeightFogColor,set_inverseHeightFogColor,true);
		addMember(l,"inverseHeightFogHeight",get_inverseHeightFogHeight,set_inverseHeightFogHeight,true);
		addMember(l,"inverseHeightFogDensity",get_inverseHeightFogDensity,set_inverseHeightFogDensity,true);
		addMember(l,"fogOfWarColor",get_fogOfWarColor,set_fogOfWarColor,true);
		addMember(l,"globalColor",get_globalColor,set_globalColor,true);
		addMember(l,"sceneCharacterColor",get_sceneCharacterColor,set_sceneCharacterColor,true);
		addMember(l,"sceneBuildingColor",get_sceneBuildingColor,set_sceneBuildingColor,true);
		addMember(l,"noUpdate4Editor",get_noUpdate4Editor,set_noUpdate4Editor,true);
		addMember(l,"isOpenHeightFog",get_isOpenHeightFog,set_isOpenHeightFog,true);
		addMember(l,"isOpenFow",get_isOpenFow,set_isOpenFow,true);
		addMember(l,"shadowDirection",get_shadowDirection,set_shadowDirection,true);
		addMember(l,"shadowOffset",get_shadowOffset,set_shadowOffset,true);
		addMember(l,"sceneSnowMaterialEffect",get_sceneSnowMaterialEffect,set_sceneSnowMaterialEffect,true);
		addMember(l,"sceneSnowColor",get_sceneSnowColor,set_sceneSnowColor,true);
		addMember(l,"sceneSnowIntensity",get_sceneSnowIntensity,set_sceneSnowIntensity,true);
		addMember(l,"smallMapCutWindowSize",get_smallMapCutWindowSize,set_smallMapCutWindowSize,true);
		// The two SmallMapData entries are registered the same way as the simpler fields, each
		// under its own name.
		addMember(l,"smallMapData_scene",get_smallMapData_scene,set_smallMapData_scene,true);
		addMember(l,"smallMapData_nav",get_smallMapData_nav,set_smallMapData_nav,true);
		// createTypeMetatable finishes the table built above. The null in the constructor slot
		// means no constructor function is registered for this type from Lua.
		// UnityEngine.MonoBehaviour is given as the base type, and the registered type is
		// RENVEVIK.SceneConfigData.
		createTypeMetatable(l,null, typeof(RENVEVIK.SceneConfigData),typeof(UnityEngine.MonoBehaviour));
	}
}
