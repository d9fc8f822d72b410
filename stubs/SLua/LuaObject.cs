// Stand-in of SLua (the Lua binding library) for this project: type registration and value conversion for the wrappers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine;

namespace SLua
{
	public class LuaObject
	{
		// The Lua side of the binding. A C# call answers true and its results, or false and a message, which becomes a
		// Lua error. Objects are userdata; their members resolve through the type's metatable and then its parents.
		const string runtime = @"
local gc, read = ...
local S, ids, vals, n, mts = {}, {}, {}, 0, {}
S.vals, S.mts, S.cache = vals, mts, setmetatable({}, {__mode = 'v'})
function S.ref(v) local i = ids[v] if not i then n = n + 1 i = n ids[v] = i vals[i] = v end return i end
function S.tb(m) return debug.traceback(tostring(m), 2) end
local function check(ok, ...) if ok then return ... end error((...), 2) end
local function wrap(f) return f and function(...) return check(f(...)) end end
mts[0] = {__gc = gc, __index = wrap(read)}
function S.path(name)
	local t = _G
	for k in name:gmatch('[^.]+') do
		local c = rawget(t, k)
		if c == nil then c = {} rawset(t, k, c) end
		t = c
	end
	return t
end
function S.get(name)
	local t = _G
	for k in name:gmatch('[^.]+') do if type(t) ~= 'table' then return nil end t = t[k] end
	return t
end
function S.index(t, k) return t[k] end
function S.type(name) return {T = S.path(name), m = {}, g = {}, s = {}, sg = {}, ss = {}} end
function S.fn(b, k, f, static) if static then rawset(b.T, k, wrap(f)) else b.m[k] = wrap(f) end end
function S.prop(b, k, g, s, inst)
	if inst then b.g[k], b.s[k] = wrap(g), wrap(s) else b.sg[k], b.ss[k] = wrap(g), wrap(s) end
end
local function find(mt, f, k) while mt do local v = mt[f][k] if v ~= nil then return v end mt = mts[mt.p] end end
function S.finish(b, ctor, id, pid)
	local mt = {m = b.m, g = b.g, s = b.s, p = pid, T = b.T, __gc = gc}
	mt.__index = function(u, k)
		local v = find(mt, 'm', k) if v ~= nil then return v end
		v = find(mt, 'g', k) if v then return v(u) end
	end
	mt.__newindex = function(u, k, v)
		local f = find(mt, 's', k)
		if not f then error('no settable member ' .. tostring(k), 2) end
		f(u, v)
	end
	mts[id] = mt
	setmetatable(b.T, {id = id, __call = wrap(ctor),
		__index = function(t, k) local f = b.sg[k] if f then return f(t) end local p = mts[pid] if p then return p.T[k] end end,
		__newindex = function(t, k, v) local f = b.ss[k] if f then f(t, v) else rawset(t, k, v) end end})
end
function S.tid(t) local m = getmetatable(t) return type(m) == 'table' and m.id or nil end
return S";

		static Dictionary<Delegate, IntPtr> fptrs = new Dictionary<Delegate, IntPtr>();
		static List<Type> types = new List<Type> { null };
		static Dictionary<Type, int> typeIds = new Dictionary<Type, int>();
		static Dictionary<string, Type> found = new Dictionary<string, Type>();

		public static void init(IntPtr l)
		{
			bool done = LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, "slua") != LuaDLL.LUA_TNIL;
			LuaDLL.lua_pop(l, 1);
			if (done) return;
			byte[] code = Encoding.UTF8.GetBytes(runtime);
			LuaDLL.luaL_loadbufferx(l, code, (UIntPtr)code.Length, "=slua", null);
			pushFunction(l, gc);
			pushFunction(l, read);
			LuaDLL.lua_call(l, 2, 1);
			LuaDLL.lua_setfield(l, LuaDLL.LUA_REGISTRYINDEX, "slua");
		}

		internal static void pushS(IntPtr l, string k)
		{
			LuaDLL.lua_getfield(l, LuaDLL.LUA_REGISTRYINDEX, "slua");
			LuaDLL.lua_getfield(l, -1, k);
			LuaDLL.lua_remove(l, -2);
		}

		// Calls the runtime's function k with the nargs values on top of the stack.
		internal static void callS(IntPtr l, string k, int nargs, int nres)
		{
			pushS(l, k);
			LuaDLL.lua_rotate(l, -nargs - 1, 1);
			LuaDLL.lua_call(l, nargs, nres);
		}

		internal static bool pcall(IntPtr l, int nargs, int nres, int err)
		{
			if (LuaDLL.lua_pcallk(l, nargs, nres, err, IntPtr.Zero, IntPtr.Zero) == 0) return true;
			LuaState.report(l);
			return false;
		}

		public static int pushTry(IntPtr l)
		{
			pushS(l, "tb");
			return LuaDLL.lua_gettop(l);
		}

		static void pushFunction(IntPtr l, LuaCSFunction f)
		{
			if (f == null) { LuaDLL.lua_pushnil(l); return; }
			IntPtr p;
			if (!fptrs.TryGetValue(f, out p)) fptrs[f] = p = Marshal.GetFunctionPointerForDelegate(f);
			LuaDLL.lua_pushcclosure(l, p, 0);
		}

		static int typeId(Type t)
		{
			int id;
			if (!typeIds.TryGetValue(t, out id)) { id = types.Count; types.Add(t); typeIds[t] = id; }
			return id;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int gc(IntPtr l)
		{
			LuaState st = LuaState.get(l);
			int id = Marshal.ReadInt32(LuaDLL.lua_touserdata(l, 1)), k;
			object o;
			if (st == null || !st.objs.TryGetValue(id, out o)) return 0;
			st.objs.Remove(id);
			if (o != null && st.objIds.TryGetValue(o, out k) && k == id) st.objIds.Remove(o);
			return 0;
		}

		// A value of a type without a wrapper: Lua reads its public fields and properties, and a list's entries by index.
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int read(IntPtr l)
		{
			try
			{
				object o = checkObj(l, 1), v = null;
				if (o is IList list && LuaDLL.lua_type(l, 2) == LuaDLL.LUA_TNUMBER) v = list[(int)(double)toObject(l, 2)];
				else if (LuaDLL.lua_type(l, 2) == LuaDLL.LUA_TSTRING)
				{
					string k = LuaDLL.lua_tostring(l, 2);
					PropertyInfo p = o.GetType().GetProperty(k, BindingFlags.Public | BindingFlags.Instance);
					FieldInfo f = p == null ? o.GetType().GetField(k, BindingFlags.Public | BindingFlags.Instance) : null;
					v = p != null ? p.GetValue(o) : f?.GetValue(o);
				}
				pushValue(l, true);
				pushValue(l, v);
				return 2;
			}
			catch (Exception e)
			{
				return error(l, e);
			}
		}

		// Registration: getTypeTable pushes a table that collects the members; createTypeMetatable pops it.
		public static void getTypeTable(IntPtr l, string t)
		{
			LuaDLL.lua_pushstring(l, t);
			callS(l, "type", 1, 1);
		}

		public static void getEnumTable(IntPtr l, string t)
		{
			LuaDLL.lua_pushstring(l, t);
			callS(l, "path", 1, 1);
		}

		// A method named X_s is the static X; any other is an instance method that takes self first.
		public static void addMember(IntPtr l, LuaCSFunction f)
		{
			string name = f.Method.Name;
			bool isStatic = name.EndsWith("_s");
			LuaDLL.lua_pushvalue(l, -1);
			LuaDLL.lua_pushstring(l, isStatic ? name.Substring(0, name.Length - 2) : name);
			pushFunction(l, f);
			LuaDLL.lua_pushboolean(l, isStatic ? 1 : 0);
			callS(l, "fn", 4, 0);
		}

		public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool isInstance)
		{
			LuaDLL.lua_pushvalue(l, -1);
			LuaDLL.lua_pushstring(l, name);
			pushFunction(l, get);
			pushFunction(l, set);
			LuaDLL.lua_pushboolean(l, isInstance ? 1 : 0);
			callS(l, "prop", 5, 0);
		}

		public static void addMember(IntPtr l, int v, string name)
		{
			LuaDLL.lua_pushinteger(l, v);
			LuaDLL.lua_setfield(l, -2, name);
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
		{
			createTypeMetatable(l, con, self, self.BaseType);
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
		{
			int id = typeId(self);
			pushFunction(l, con);
			LuaDLL.lua_pushinteger(l, id);
			if (parent == null) LuaDLL.lua_pushnil(l);
			else LuaDLL.lua_pushinteger(l, typeId(parent));
			callS(l, "finish", 4, 0);
			LuaState.get(l).types.Add(id);
		}

		// C# to Lua.
		public static void pushValue(IntPtr l, bool b) { LuaDLL.lua_pushboolean(l, b ? 1 : 0); }
		public static void pushValue(IntPtr l, int i) { LuaDLL.lua_pushinteger(l, i); }
		public static void pushValue(IntPtr l, long i) { LuaDLL.lua_pushinteger(l, i); }
		public static void pushValue(IntPtr l, float f) { LuaDLL.lua_pushnumber(l, f); }
		public static void pushValue(IntPtr l, double d) { LuaDLL.lua_pushnumber(l, d); }
		public static void pushValue(IntPtr l, string s) { LuaDLL.lua_pushstring(l, s); }
		public static void pushEnum(IntPtr l, int e) { LuaDLL.lua_pushinteger(l, e); }

		// Keeps engine objects from going through their bool conversion; a destroyed one reaches Lua as nil.
		public static void pushValue(IntPtr l, UnityEngine.Object o)
		{
			if (o == null) LuaDLL.lua_pushnil(l);
			else pushObject(l, o);
		}

		public static void pushValue(IntPtr l, object o)
		{
			if (o == null) { LuaDLL.lua_pushnil(l); return; }
			if (o is LuaVar) { ((LuaVar)o).push(l); return; }
			if (o is Array) { pushArray(l, (Array)o); return; }
			TypeCode c = Type.GetTypeCode(o.GetType());
			if (c == TypeCode.Boolean) pushValue(l, (bool)o);
			else if (c == TypeCode.String) pushValue(l, (string)o);
			else if (c >= TypeCode.Char && c <= TypeCode.UInt64) LuaDLL.lua_pushinteger(l, Convert.ToInt64(o));
			else if (c >= TypeCode.Single && c <= TypeCode.Decimal) LuaDLL.lua_pushnumber(l, Convert.ToDouble(o));
			else pushObject(l, o);
		}

		// An array reaches Lua as a sequence of its values.
		static void pushArray(IntPtr l, Array a)
		{
			LuaDLL.lua_createtable(l, a.Length, 0);
			for (int i = 0; i < a.Length; i++)
			{
				pushValue(l, a.GetValue(i));
				LuaDLL.lua_rawseti(l, -2, i + 1);
			}
		}

		// An object keeps one userdata while Lua holds it; a value type is boxed anew on each push.
		static void pushObject(IntPtr l, object o)
		{
			LuaState st = LuaState.get(l);
			bool byRef = !o.GetType().IsValueType;
			int id;
			if (byRef && st.objIds.TryGetValue(o, out id))
			{
				pushS(l, "cache");
				LuaDLL.lua_rawgeti(l, -1, id);
				LuaDLL.lua_remove(l, -2);
				if (!LuaDLL.lua_isnil(l, -1)) return;
				LuaDLL.lua_pop(l, 1);
			}
			id = ++st.lastObj;
			st.objs[id] = o;
			if (byRef) st.objIds[o] = id;
			Marshal.WriteInt32(LuaDLL.lua_newuserdatauv(l, (UIntPtr)4, 0), id);
			pushS(l, "mts");
			LuaDLL.lua_rawgeti(l, -1, registered(st, o.GetType()));
			LuaDLL.lua_remove(l, -2);
			LuaDLL.lua_setmetatable(l, -2);
			if (!byRef) return;
			pushS(l, "cache");
			LuaDLL.lua_pushvalue(l, -2);
			LuaDLL.lua_rawseti(l, -2, id);
			LuaDLL.lua_pop(l, 1);
		}

		// The nearest registered type of the object's class chain; 0 is the metatable of types without one.
		static int registered(LuaState st, Type t)
		{
			int id;
			for (; t != null; t = t.BaseType)
				if (typeIds.TryGetValue(t, out id) && st.types.Contains(id)) return id;
			return 0;
		}

		// Lua to C#: numbers come as double, tables and functions as LuaTable and LuaDelegate.
		internal static object toObject(IntPtr l, int p)
		{
			int t = LuaDLL.lua_type(l, p), ok;
			if (t == LuaDLL.LUA_TBOOLEAN) return LuaDLL.lua_toboolean(l, p) != 0;
			if (t == LuaDLL.LUA_TNUMBER) return LuaDLL.lua_tonumberx(l, p, out ok);
			if (t == LuaDLL.LUA_TSTRING) return LuaDLL.lua_tostring(l, p);
			if (t == LuaDLL.LUA_TUSERDATA) return checkObj(l, p);
			if (t == LuaDLL.LUA_TLIGHTUSERDATA) return LuaDLL.lua_touserdata(l, p);
			if (t != LuaDLL.LUA_TTABLE && t != LuaDLL.LUA_TFUNCTION) return null;
			LuaDLL.lua_pushvalue(l, p);
			callS(l, "ref", 1, 1);
			long id = (long)LuaDLL.lua_tonumberx(l, -1, out ok);
			LuaDLL.lua_pop(l, 1);
			LuaState st = LuaState.get(l);
			LuaVar v;
			if (!st.vars.TryGetValue(id, out v))
			{
				// A Lua function comes back here as a LuaDelegate, a subclass of LuaFunction,
				// where SLua gives a plain LuaFunction. A table comes back as a LuaTable in both.
				v = t == LuaDLL.LUA_TTABLE ? new LuaTable() : (LuaVar)new LuaDelegate();
				v.state = st;
				v.id = id;
				st.vars[id] = v;
			}
			return v;
		}

		static object toType(IntPtr l, int p, Type t)
		{
			object o = toObject(l, p);
			if (o == null ? !t.IsValueType : t.IsInstanceOfType(o)) return o;
			if (o is double)
			{
				if (t.IsEnum) return Enum.ToObject(t, (long)(double)o);
				if (t.IsPrimitive) return Convert.ChangeType(o, t);
				MethodInfo m = t.GetMethod("op_Implicit", new Type[] { typeof(int) });
				if (m != null) return m.Invoke(null, new object[] { (int)(double)o });
			}
			if (t == typeof(Type) && o is string) return FindType((string)o);
			if (t == typeof(Type) && o is LuaTable)
			{
				((LuaTable)o).push(l);
				callS(l, "tid", 1, 1);
				int ok, id = (int)LuaDLL.lua_tonumberx(l, -1, out ok);
				LuaDLL.lua_pop(l, 1);
				if (ok != 0) return types[id];
			}
			throw new Exception(string.Format("expect {0} at argument {1}, got {2}", t.Name, p, o == null ? "nil" : o.GetType().Name));
		}

		public static void checkType<T>(IntPtr l, int p, out T v) { v = (T)toType(l, p, typeof(T)); }
		public static void checkValueType<T>(IntPtr l, int p, out T v) { v = (T)toType(l, p, typeof(T)); }
		public static void checkEnum<T>(IntPtr l, int p, out T v) { v = (T)toType(l, p, typeof(T)); }
		public static void checkType(IntPtr l, int p, ref Color v) { v = (Color)toType(l, p, typeof(Color)); }
		public static void checkType(IntPtr l, int p, ref Vector3 v) { v = (Vector3)toType(l, p, typeof(Vector3)); }
		public static void checkType(IntPtr l, int p, ref Vector2 v) { v = (Vector2)toType(l, p, typeof(Vector2)); }

		// A number also serves as a string.
		public static void checkType(IntPtr l, int p, out string v)
		{
			int t = LuaDLL.lua_type(l, p);
			if (t == LuaDLL.LUA_TSTRING || t == LuaDLL.LUA_TNUMBER) v = LuaDLL.lua_tostring(l, p);
			else v = (string)toType(l, p, typeof(string));
		}

		// A Lua sequence or an array that C# handed out.
		public static void checkArray<T>(IntPtr l, int p, out T[] v)
		{
			if (LuaDLL.lua_type(l, p) != LuaDLL.LUA_TTABLE) { v = (T[])toType(l, p, typeof(T[])); return; }
			p = LuaDLL.lua_absindex(l, p);
			v = new T[(int)LuaDLL.lua_rawlen(l, p)];
			for (int i = 0; i < v.Length; i++)
			{
				LuaDLL.lua_rawgeti(l, p, i + 1);
				v[i] = (T)toType(l, -1, typeof(T));
				LuaDLL.lua_pop(l, 1);
			}
		}

		public static object checkObj(IntPtr l, int p)
		{
			IntPtr u = LuaDLL.lua_touserdata(l, p);
			object o = null;
			if (u != IntPtr.Zero) LuaState.get(l).objs.TryGetValue(Marshal.ReadInt32(u), out o);
			return o;
		}

		public static object checkSelf(IntPtr l)
		{
			object o = checkObj(l, 1);
			if (o == null) throw new Exception("expect self at argument 1, call the method with ':'");
			return o;
		}

		// Writes a changed value type back into the userdata at argument 1.
		public static void setBack(IntPtr l, object o)
		{
			LuaState.get(l).objs[Marshal.ReadInt32(LuaDLL.lua_touserdata(l, 1))] = o;
		}

		public static bool matchType(IntPtr l, int total, int from, params Type[] t)
		{
			if (total - from + 1 != t.Length) return false;
			for (int i = 0; i < t.Length; i++)
			{
				try { toType(l, from + i, t[i]); }
				catch (Exception) { return false; }
			}
			return true;
		}

		// For a delegate argument: pushes the function (given alone, or as {"+=" or "-=", function}) and answers the
		// operation: 0 assigns, 1 adds, 2 removes. Pushes nothing for nil or a C# delegate.
		public static int extractFunction(IntPtr l, int p)
		{
			int t = LuaDLL.lua_type(l, p);
			if (t == LuaDLL.LUA_TNIL || t == LuaDLL.LUA_TUSERDATA) return 0;
			if (t == LuaDLL.LUA_TFUNCTION) { LuaDLL.lua_pushvalue(l, p); return 0; }
			if (t != LuaDLL.LUA_TTABLE) throw new Exception("expect function at argument " + p);
			p = LuaDLL.lua_absindex(l, p);
			LuaDLL.lua_rawgeti(l, p, 1);
			string s = LuaDLL.lua_tostring(l, -1);
			int op = s == "+=" ? 1 : s == "-=" ? 2 : 0;
			LuaDLL.lua_pop(l, 1);
			LuaDLL.lua_rawgeti(l, p, 2);
			return op;
		}

		public static int error(IntPtr l, Exception e)
		{
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, e.Message);
			return 2;
		}

		public static Type FindType(string name)
		{
			Type t;
			if (found.TryGetValue(name, out t)) return t;
			t = Type.GetType(name);
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				if (t == null) t = a.GetType(name);
			if (t != null) found[name] = t;
			return t;
		}
	}
}
