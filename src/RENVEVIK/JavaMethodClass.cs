/*
 * Bridges Lua calls to Android Java code through Unity's JNI wrappers. Instance calls go through a
 * cache of AndroidJavaObject instances keyed by class name and created on first use. Static calls
 * create an AndroidJavaClass, invoke the method and then dispose it. String arguments are wrapped
 * as java.lang.String objects before being passed. The last method hands the native Lua state
 * pointer to Java.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class JavaMethodClass
    {
        /// <summary>
        /// The key is the class name only, so the first call's constructor argument fixes the
        /// instance. Later calls with different constructorArgs get the cached object. Entries are
        /// never removed.
        /// </summary>
        static Dictionary<string, AndroidJavaObject> _instanceDict = new Dictionary<string, AndroidJavaObject>();

        private static AndroidJavaObject string2Java(string str)
        {
            AndroidJavaObject jniStr = new AndroidJavaObject("java.lang.String", str);
            return jniStr;
        }

        private static AndroidJavaObject getAndroidJavaObject(string className, string args)
        {
            if (!_instanceDict.ContainsKey(className))
            {
                // A null or empty args selects the no-argument constructor; otherwise the Java
                // class needs a constructor taking one String.
                if (args != null && args != string.Empty)
                {
                    _instanceDict[className] = new AndroidJavaObject(className, string2Java(args));
                }
                else
                {
                    _instanceDict[className] = new AndroidJavaObject(className);
                }
            }
            return _instanceDict[className];
        }

        public static void CallInstanceMethod(string className, string methodName, string args, string constructorArgs)
        {
            AndroidJavaObject instance = getAndroidJavaObject(className, constructorArgs);

            // Follows the same null/empty rule as construction: either methodName() or
            // methodName(String).
            if (args != null && args != string.Empty)
            {
                instance.Call(methodName, string2Java(args));
            }
            else
            {
                instance.Call(methodName);
            }
        }

        public static bool CallMethodReturnBoolean(string className, string methodName)
        {
            // A fresh class handle is made per call and disposed afterwards. The Java static
            // method must take no arguments and return boolean.
            AndroidJavaClass jc = new AndroidJavaClass(className);
            bool ret = jc.CallStatic<bool>(methodName);
            jc.Dispose();
            return ret;
        }

        public static string CallMethodReturnString(string className, string methodName)
        {
            AndroidJavaClass jc = new AndroidJavaClass(className);
            string ret = jc.CallStatic<string>(methodName);
            jc.Dispose();
            return ret;
        }

        public static int CallMethodReturnInt(string className, string methodName)
        {
            AndroidJavaClass jc = new AndroidJavaClass(className);
            int ret = jc.CallStatic<int>(methodName);
            jc.Dispose();
            return ret;
        }

        public static void CallMethod(string className, string methodName)
        {
            AndroidJavaClass jc = new AndroidJavaClass(className);
            jc.CallStatic(methodName);
            jc.Dispose();
        }

        public static void CommitEvent(string className, string message, string args)
        {
            AndroidJavaClass jc = new AndroidJavaClass(className);
            // The static method name is fixed as commitEvent(String, String); only the class
            // varies.
            jc.CallStatic("commitEvent", string2Java(message), string2Java(args));
            jc.Dispose();
        }

        public static void SetRoleData(string className, string methodName, long roleId, string roleName, long roleLevel, long zoneId, string zoneName, string unionName, long unionId, long gameMoney, long professionId, string professionName, long gender, long powerValue, long vipLevel, long unionTitleId, string unionTitleName, string friendList, long createRoleTime)
        {
            AndroidJavaClass jc = new AndroidJavaClass(className);
            // The Java method must take these 17 parameters in this order, with each long as a
            // Java long and each string as String.
            jc.CallStatic(methodName, roleId, string2Java(roleName), roleLevel, zoneId, string2Java(zoneName), string2Java(unionName), unionId, gameMoney, professionId, string2Java(professionName), gender, powerValue, vipLevel, unionTitleId, string2Java(unionTitleName), string2Java(friendList), createRoleTime);
            jc.Dispose();
        }

        public static void CallMethodEx(string className, string methodName, string jsonParams)
        {
            AndroidJavaClass jc = new AndroidJavaClass(className);
            // jsonParams is passed as a single unparsed String.
            AndroidJavaObject jniObj = string2Java(jsonParams);
            jc.CallStatic(methodName, jniObj);
            jc.Dispose();
        }

        public static bool CallMethodExReturnBoolean(string className, string methodName, string jsonParams)
        {
            AndroidJavaClass jc = new AndroidJavaClass(className);
            AndroidJavaObject jniObj = string2Java(jsonParams);
            bool ret = jc.CallStatic<bool>(methodName, jniObj);
            jc.Dispose();
            return ret;
        }

        public static bool InitEjoySDKLua()
        {
            // L is the native lua_State pointer, widened to 64 bits so Java receives it as a long.
            System.Int64 luaState = SLua.LuaSvr.Instance.luaState.L.ToInt64();
            AndroidJavaClass jc = new AndroidJavaClass("com.xs.zys.utils.AppUtils");
            bool ret = jc.CallStatic<bool>("initEjoySDKLua", luaState, false);
            jc.Dispose();
            return ret;
        }
    }
}
