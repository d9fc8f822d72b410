/*
 * Binds UIWrapContent to SLua as XS.Extension.UIWrapContent, exposing SetCenter, ResetContent,
 * five read-write fields and three write-only callback fields, with UIBehaviour as the parent
 * type. Field getters push a success flag before the value. Setters and methods read their
 * argument from slot 2 and return only the flag. The three callback setters share one pattern:
 * LuaDelegation.checkDelegate converts the Lua value and returns a code that says whether to
 * replace, add to or remove from the handler list.
 */
using System;
using SLua;
using UnityEngine;
[UnityEngine.Scripting.Preserve]
public class Lua_XS_Extension_UIWrapContent : LuaObject {
	/// <summary>
	/// Reads an Int32 from slot 2 and passes it to SetCenter. Only the flag is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetCenter(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.SetCenter(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// ResetContent takes no arguments beyond the instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ResetContent(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			self.ResetContent();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_padding(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.padding);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// RectOffset is a class, so padding stores the object Lua passed by reference. Later edits to
	/// that same object show up in padding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_padding(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			UnityEngine.RectOffset v;
			checkType(l,2,out v);
			self.padding=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_spacing(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.spacing);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// spacing is a Vector2, a struct, so the value from slot 2 is copied in.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_spacing(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			UnityEngine.Vector2 v;
			checkType(l,2,out v);
			self.spacing=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_sectionCount(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sectionCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_sectionCount(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.sectionCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// direction is pushed as an int. Its type is UIWrapContent.Direction, nested in the class,
	/// which is a different type from the Direction used by UIPlayTween.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_direction(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			pushValue(l,true);
			pushEnum(l,(int)self.direction);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_direction(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			RENVEVIK.Extension.UIWrapContent.Direction v;
			checkEnum(l,2,out v);
			self.direction=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_itemCount(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.itemCount);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// itemCount is written directly from slot 2. Anything the component does with the new count
	/// happens in C#, not in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_itemCount(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.itemCount=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Operation codes from checkDelegate: 0 assigns v over onItemInit, 1 appends it, and 2 removes
	/// it. Any other code changes nothing but still pushes true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onItemInit(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			RENVEVIK.Extension.UIWrapContent.OnItemInit v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onItemInit=v;
			else if(op==1) self.onItemInit+=v;
			else if(op==2) self.onItemInit-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Uses the same replace, add and remove handling as set_onItemInit, applied to onItemRefresh.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onItemRefresh(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			RENVEVIK.Extension.UIWrapContent.OnItemRefresh v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onItemRefresh=v;
			else if(op==1) self.onItemRefresh+=v;
			else if(op==2) self.onItemRefresh-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Uses the same three-way handling again, for onItemDestroy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onItemDestroy(IntPtr l) {
		try{
			RENVEVIK.Extension.UIWrapContent self=(RENVEVIK.Extension.UIWrapContent)checkSelf(l);
			RENVEVIK.Extension.UIWrapContent.OnItemDestroy v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onItemDestroy=v;
			else if(op==1) self.onItemDestroy+=v;
			else if(op==2) self.onItemDestroy-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.Extension.UIWrapContent");
		addMember(l,SetCenter);
		addMember(l,ResetContent);
		addMember(l,"padding",get_padding,set_padding,true);
		addMember(l,"spacing",get_spacing,set_spacing,true);
		addMember(l,"sectionCount",get_sectionCount,set_sectionCount,true);
		addMember(l,"direction",get_direction,set_direction,true);
		addMember(l,"itemCount",get_itemCount,set_itemCount,true);
		// The three callbacks pass null as the getter, so Lua can set handlers but can never read
		// the current delegate.
		addMember(l,"onItemInit",null,set_onItemInit,true);
		addMember(l,"onItemRefresh",null,set_onItemRefresh,true);
		addMember(l,"onItemDestroy",null,set_onItemDestroy,true);
		// The parent is UIBehaviour from UnityEngine.EventSystems, not MonoBehaviour as in the
		// UITweener, UIPlayTween and UIPrimitiveBase bindings.
		createTypeMetatable(l,null, typeof(RENVEVIK.Extension.UIWrapContent),typeof(UnityEngine.EventSystems.UIBehaviour));
	}
}
