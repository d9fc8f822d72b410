/*
 * Exposes a class with no members of its own to Lua through SLua.
 */
using SLua;

namespace RENVEVIK
{
	[CustomLuaClass]
	public class CustomZip
	{
	}
}
