/*
 * Lua-exposed call that hands the SLua server's raw Lua state pointer to Bind2Lua.BindAtGame.
 */
using UnityEngine;
using System;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class ExportUtils
    {
        public static void BindAtGame()
        {
            IntPtr L = LuaSvr.Instance.luaState.L;
            Bind2Lua.BindAtGame(L);
        }
    }
}
