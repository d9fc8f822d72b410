// Stand-in of SLua (the Lua binding library) for this project.
using System;

namespace SLua
{
	public delegate int LuaCSFunction(IntPtr l);
	public class CustomLuaClassAttribute : Attribute { }
	public class DoNotToLuaAttribute : Attribute { }
	public class LuaBinderAttribute : Attribute { public LuaBinderAttribute(int order) { } }
	public class MonoPInvokeCallbackAttribute : Attribute { public MonoPInvokeCallbackAttribute(Type t) { } }
}
