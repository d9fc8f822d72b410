// Stand-in of SLua (the Lua binding library) for this project: the Lua state, its server and the Lua values held from C#.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SLua
{
	public enum LuaSvrFlag { LSF_DEBUG = 1 }

	public class LuaSvr
	{
		public static LuaSvr Instance;
		public LuaState luaState;

		public LuaSvr()
		{
			luaState = new LuaState();
			Instance = this;
		}

		// The caller binds its lists itself before init; complete runs once binding is done, in the next engine frame.
		public void init(Action<int> tick, Action complete, LuaSvrFlag flag)
		{
			new GameObject("LuaSvrProxy").AddComponent<LuaSvrGameObject>().StartCoroutine(Complete(complete));
		}

		static IEnumerator Complete(Action complete)
		{
			yield return null;
			complete();
		}

		// Runs the script that Resources holds under that name and answers its first result.
		public object xsStart(string name)
		{
			TextAsset script = Resources.Load<TextAsset>(name);
			if (script == null)
			{
				Debug.LogError("LuaSvr can not find script: " + name);
				return null;
			}
			return luaState.doBuffer(script.bytes, "@" + name);
		}
	}

	// The object in the scene whose frames the server's work runs on.
	public class LuaSvrGameObject : MonoBehaviour { }

	public class LuaState
	{
		public delegate void OutputDelegate(string msg);
		public static OutputDelegate errorDelegate;
		static Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

		public IntPtr L, rawL;
		internal Dictionary<int, object> objs = new Dictionary<int, object>();
		internal Dictionary<object, int> objIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		internal Dictionary<long, LuaVar> vars = new Dictionary<long, LuaVar>();
		internal HashSet<int> types = new HashSet<int>();
		internal int lastObj;

		public LuaState()
		{
			L = rawL = LuaDLL.luaL_newstate();
			LuaDLL.luaL_openlibs(L);
			states[L] = this;
			LuaObject.init(L);
		}

		// The state of a coroutine is found through the main thread that the registry holds.
		public static LuaState get(IntPtr l)
		{
			LuaState s;
			if (states.TryGetValue(l, out s)) return s;
			LuaDLL.lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, 1);
			IntPtr main = LuaDLL.lua_tothread(l, -1);
			LuaDLL.lua_pop(l, 1);
			states.TryGetValue(main, out s);
			return s;
		}

		public LuaTable getTable(string name)
		{
			LuaDLL.lua_pushstring(L, name);
			LuaObject.callS(L, "get", 1, 1);
			object o = LuaObject.toObject(L, -1);
			LuaDLL.lua_pop(L, 1);
			return o as LuaTable;
		}

		internal object doBuffer(byte[] code, string chunkName)
		{
			int err = LuaObject.pushTry(L);
			object ret = null;
			if (LuaDLL.luaL_loadbufferx(L, code, (UIntPtr)code.Length, chunkName, null) != 0) report(L);
			else if (LuaObject.pcall(L, 0, 1, err)) ret = LuaObject.toObject(L, -1);
			LuaDLL.lua_settop(L, err - 1);
			return ret;
		}

		// Hands the error message on top of the stack to errorDelegate; if that fails too, both go to the log.
		internal static void report(IntPtr l)
		{
			string msg = LuaDLL.lua_tostring(l, -1);
			if (errorDelegate != null)
			{
				try { errorDelegate(msg); return; }
				catch (Exception e) { msg += "\n" + e.Message; }
			}
			Debug.LogError(msg);
		}
	}

	// A Lua table or function held from C#: the same Lua value gives the same object.
	public class LuaVar
	{
		internal LuaState state;
		internal long id;

		internal void push(IntPtr l)
		{
			LuaObject.pushS(l, "vals");
			LuaDLL.lua_rawgeti(l, -1, id);
			LuaDLL.lua_remove(l, -2);
		}
	}

	public class LuaTable : LuaVar
	{
		public object this[string key]
		{
			get
			{
				IntPtr l = state.L;
				push(l);
				LuaDLL.lua_pushstring(l, key);
				LuaObject.callS(l, "index", 2, 1);
				object o = LuaObject.toObject(l, -1);
				LuaDLL.lua_pop(l, 1);
				return o;
			}
		}
	}

	public class LuaFunction : LuaVar
	{
		public object call(params object[] args)
		{
			IntPtr l = state.L;
			int err = LuaObject.pushTry(l);
			push(l);
			foreach (object a in args) LuaObject.pushValue(l, a);
			object ret = LuaObject.pcall(l, args.Length, 1, err) ? LuaObject.toObject(l, -1) : null;
			LuaDLL.lua_settop(l, err - 1);
			return ret;
		}
	}

	public class LuaDelegate : LuaFunction
	{
		public object d;

		// Calls the function with the nArgs values on top of the stack; the results start at errFunc + 1.
		public bool pcall(int nArgs, int errFunc)
		{
			IntPtr l = state.L;
			push(l);
			LuaDLL.lua_rotate(l, -nArgs - 1, 1);
			return LuaObject.pcall(l, nArgs, LuaDLL.LUA_MULTRET, errFunc);
		}
	}
}
