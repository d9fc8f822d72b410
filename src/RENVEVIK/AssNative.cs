/*
 * Exposes to Lua one static call that runs LuaDLL.assLoopOnce.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    [CustomLuaClass]
    public class AssNative
    {
        public static void loop() 
        {
            LuaDLL.assLoopOnce();
        }
    }
}
