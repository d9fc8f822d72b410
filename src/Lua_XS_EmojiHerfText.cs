/*
 * Exposes to Lua, as XS.EmojiHerfText with UI.Text as its parent type and no constructor, one
 * static call that passes the string in stack slot 1 to SetEmojiRawConfig and returns only the
 * status value.
 */
using UnityEngine.Scripting;
using System;
using SLua;
[Preserve]
public class Lua_XS_EmojiHerfText : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetEmojiRawConfig_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			RENVEVIK.EmojiHerfText.SetEmojiRawConfig(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"XS.EmojiHerfText");
		addMember(l,SetEmojiRawConfig_s);
		createTypeMetatable(l,null, typeof(RENVEVIK.EmojiHerfText),typeof(UnityEngine.UI.Text));
	}
}
