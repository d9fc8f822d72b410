// Stand-in of SLua (the Lua binding library) for this project: the generated binding of System.Net.WebRequest, with its static Create(string).
using System;
using SLua;
using UnityEngine.Scripting;
[Preserve]
public class Lua_System_Net_WebRequest : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Create_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l, 1, out a1);
			var ret = System.Net.WebRequest.Create(a1);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l)
	{
		getTypeTable(l,"System.Net.WebRequest");
		addMember(l,Create_s);
		createTypeMetatable(l,null, typeof(System.Net.WebRequest));
	}
}
