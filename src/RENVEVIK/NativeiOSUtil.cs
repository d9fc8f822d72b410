/*
 * Declares entry points bound through "__Internal", the import name for natively linked code, and
 * exposes Lua-facing wrappers. As written, the wrappers never reach those imports. The void
 * methods return at once, CallReturnBoolean gives false and CallReturnString gives an empty
 * string.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class NativeiOSUtil
    {
        [DllImport("__Internal")]
        private static extern void call(string methodName);

        [DllImport("__Internal")]
        private static extern void callWithJson(string methodName, string jsonString);

        [DllImport("__Internal")]
        private static extern bool callReturnBoolean(string methodName);

        [DllImport("__Internal")]
        private static extern string callReturnString(string methodName);

        [DllImport("__Internal")]
        private static extern void initEjoySDKLua(System.IntPtr luaState);

        public static void CallMethod(string methodName)
        {
			return;
        }

        public static void CallMethodWithJson(string methodName, string jsonString)
        {
			return;
        }

        public static bool CallReturnBoolean(string methodName)
        {
			return false;
        }

        public static string CallReturnString(string methodName)
        {
			return string.Empty;
		}

		public static void InitEjoySDKLua()
		{
			return;
		}
	}
}
