using UnityEngine;
using SLua;

namespace RENVEVIK
{
    // Files of the Android build: whether its assets come in an expansion (OBB) file, and where
    // that file is. The Java side (com.xs.zys.jni.ZysJniHelper) knows both.
    [CustomLuaClass]
    public class CustomFile
    {
        static bool hasObb = false;

        public static bool IsObbMode()
        {
            AndroidJavaClass clsZysJniHelper = new AndroidJavaClass("com.xs.zys.jni.ZysJniHelper");
            return clsZysJniHelper.CallStatic<bool>("isObbMode");
        }

        // Empty while the expansion file is not on the device yet.
        public static string GetObbMainPath()
        {
            AndroidJavaClass clsZysJniHelper = new AndroidJavaClass("com.xs.zys.jni.ZysJniHelper");
            string path = clsZysJniHelper.CallStatic<string>("getObbMainPath");
            return path == null ? string.Empty : path;
        }

        public static void SetHasObb(bool value)
        {
            hasObb = value;
        }
    }
}
