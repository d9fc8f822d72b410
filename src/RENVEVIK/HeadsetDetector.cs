/*
 * Exposes headset detection to Lua. As written, init and teardown return at once, and
 * IsHeadsetPluggedIn always reports false.
 */
using UnityEngine;
using SLua;

namespace RENVEVIK
{
    /// <summary>
    /// 提供耳机插入检测相关的方法
    /// </summary>
    [CustomLuaClass]
    public static class HeadsetDetector
    {
        /// <summary>
        /// 初始化耳机插入检测
        /// </summary>
        public static void InitHeadsetDetector()
        {
            return;
        }

        /// <summary>
        /// 拔出耳机检测
        /// </summary>
        public static void TeardownHeadsetDetector()
        {
            return;
        }

        /// <summary>
        /// 判断耳机是否插入
        /// </summary>
        /// <returns>是否插入</returns>
        public static bool IsHeadsetPluggedIn()
        {
            // A fixed value; no platform query is made.
            bool is_plugged_in = false;
            return is_plugged_in;
        }
    }
}
