/*
 * Lua-visible clipboard setter; as written it ignores info and returns.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
	[CustomLuaClass]
	public class SystemClipboardHelper
	{
		public static void SetClipboardStringInfo(string info)
		{
            return;
		} 
	}
}
