/*
 * Gives Lua the RENVEVIK.IrregularButton component as "XS.IrregularButton". Scripts can call
 * OnButtonClicked directly and can read or replace its UI Text reference.
 */
using System;
using SLua;
using UnityEngine;
using UnityEngine.UI;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_IrregularButton : LuaObject {
	public Lua_XS_IrregularButton() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	public static int OnButtonClicked(IntPtr l) {
		try {
			RENVEVIK.IrregularButton self=(RENVEVIK.IrregularButton)checkSelf(l);
			// Runs the click handler straight from script, with no input event needed.
			self.OnButtonClicked();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_text(IntPtr l) {
		try {
			RENVEVIK.IrregularButton self=(RENVEVIK.IrregularButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.text);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_text(IntPtr l) {
		try {
			RENVEVIK.IrregularButton self=(RENVEVIK.IrregularButton)checkSelf(l);
			UnityEngine.UI.Text v;
			// Slot 2 is read as a UnityEngine.UI.Text, and the field is set to that component
			// reference.
			checkType(l,2,out v);
			self.text=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	public static void reg(IntPtr l) {
		getTypeTable(l,"XS.IrregularButton");
		addMember(l,OnButtonClicked);
		addMember(l,"text",get_text,set_text,true);
		createTypeMetatable(l,null, typeof(RENVEVIK.IrregularButton),typeof(UnityEngine.MonoBehaviour));
	}
}
