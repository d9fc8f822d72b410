// Stand-in of SLua (the Lua binding library) for this project: the calls into the native Lua 5.4 library.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SLua
{
	public static class LuaDLL
	{
		/// <summary>
		/// Loads a native library named lua54, unlike SLua, which loads its own slua native build.
		/// </summary>
		const string LIB = "lua54";
		internal const int LUA_REGISTRYINDEX = -1001000, LUA_MULTRET = -1;
		internal const int LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3, LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7;

		[DllImport(LIB)] public static extern void lua_settop(IntPtr l, int idx);
		[DllImport(LIB)] public static extern int lua_gettop(IntPtr l);
		[DllImport(LIB)] public static extern int lua_isuserdata(IntPtr l, int idx);
		[DllImport(LIB)] public static extern int lua_getglobal(IntPtr l, [MarshalAs(UnmanagedType.LPUTF8Str)] string name);
		[DllImport(LIB)] internal static extern int lua_pcallk(IntPtr l, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
		[DllImport(LIB)] internal static extern IntPtr luaL_newstate();
		[DllImport(LIB)] internal static extern void luaL_openlibs(IntPtr l);
		[DllImport(LIB)] internal static extern int luaL_loadbufferx(IntPtr l, byte[] buff, UIntPtr size, [MarshalAs(UnmanagedType.LPUTF8Str)] string name, [MarshalAs(UnmanagedType.LPUTF8Str)] string mode);
		[DllImport(LIB)] internal static extern int lua_type(IntPtr l, int idx);
		[DllImport(LIB)] internal static extern int lua_absindex(IntPtr l, int idx);
		[DllImport(LIB)] internal static extern void lua_rotate(IntPtr l, int idx, int n);
		[DllImport(LIB)] internal static extern void lua_pushvalue(IntPtr l, int idx);
		[DllImport(LIB)] internal static extern void lua_pushnil(IntPtr l);
		[DllImport(LIB)] internal static extern void lua_pushboolean(IntPtr l, int b);
		[DllImport(LIB)] internal static extern void lua_pushinteger(IntPtr l, long n);
		[DllImport(LIB)] internal static extern void lua_pushnumber(IntPtr l, double n);
		[DllImport(LIB)] internal static extern IntPtr lua_pushlstring(IntPtr l, byte[] s, UIntPtr len);
		[DllImport(LIB)] internal static extern void lua_pushcclosure(IntPtr l, IntPtr fn, int n);
		[DllImport(LIB)] internal static extern int lua_toboolean(IntPtr l, int idx);
		[DllImport(LIB)] internal static extern double lua_tonumberx(IntPtr l, int idx, out int isnum);
		[DllImport(LIB)] internal static extern IntPtr lua_tolstring(IntPtr l, int idx, out UIntPtr len);
		[DllImport(LIB)] internal static extern IntPtr lua_touserdata(IntPtr l, int idx);
		[DllImport(LIB)] internal static extern IntPtr lua_tothread(IntPtr l, int idx);
		[DllImport(LIB)] internal static extern IntPtr lua_newuserdatauv(IntPtr l, UIntPtr size, int nuvalue);
		[DllImport(LIB)] internal static extern int lua_setmetatable(IntPtr l, int idx);
		[DllImport(LIB)] internal static extern void lua_createtable(IntPtr l, int narr, int nrec);
		[DllImport(LIB)] internal static extern int lua_getfield(IntPtr l, int idx, [MarshalAs(UnmanagedType.LPUTF8Str)] string k);
		[DllImport(LIB)] internal static extern void lua_setfield(IntPtr l, int idx, [MarshalAs(UnmanagedType.LPUTF8Str)] string k);
		[DllImport(LIB)] internal static extern int lua_rawgeti(IntPtr l, int idx, long n);
		[DllImport(LIB)] internal static extern void lua_rawseti(IntPtr l, int idx, long n);
		[DllImport(LIB)] internal static extern UIntPtr lua_rawlen(IntPtr l, int idx);

		public static void lua_pop(IntPtr l, int n) { lua_settop(l, -n - 1); }
		public static bool lua_isnil(IntPtr l, int idx) { return lua_type(l, idx) == LUA_TNIL; }
		// A Lua error must not unwind through C# frames, nor go unprotected: a failed call pops its message and throws it.
		public static void lua_call(IntPtr l, int nargs, int nresults)
		{
			// In SLua, lua_call maps straight to the native unprotected call; this stub runs it
			// through lua_pcallk with no message handler instead.
			if (lua_pcallk(l, nargs, nresults, 0, IntPtr.Zero, IntPtr.Zero) == 0) return;
			string msg = lua_tostring(l, -1);
			lua_pop(l, 1);
			throw new Exception(msg);
		}
		public static void lua_pushstring(IntPtr l, string s)
		{
			if (s == null) { lua_pushnil(l); return; }
			byte[] b = Encoding.UTF8.GetBytes(s);
			lua_pushlstring(l, b, (UIntPtr)b.Length);
		}
		internal static string lua_tostring(IntPtr l, int idx)
		{
			UIntPtr len;
			IntPtr p = lua_tolstring(l, idx, out len);
			if (p == IntPtr.Zero) return null;
			byte[] b = new byte[(int)len];
			Marshal.Copy(p, b, 0, b.Length);
			return Encoding.UTF8.GetString(b);
		}
		internal static void lua_remove(IntPtr l, int idx) { lua_rotate(l, idx, -1); lua_pop(l, 1); }

		// A hook of the game's own native Lua build, run once per loop; that build is not part of this project.
		public static void assLoopOnce() { }
	}
}
