/*
 * Exposes ConsoleWindow.ReadConsoleString to Lua as a static call and returns its result
 * unchanged.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK {
    [CustomLuaClass]
    public class ConsoleSvr : MonoBehaviour {

        public static string ReadConsoleString()
        {
            return RENVEVIK.ConsoleWindow.ReadConsoleString();
        }
    }
}
