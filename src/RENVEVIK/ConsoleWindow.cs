/*
 * Console window calls that do nothing here. Reading always returns an empty string.
 */
using UnityEngine;

namespace RENVEVIK
{
    internal class ConsoleWindow
    {
        public static string ReadConsoleString() {return string.Empty;}
        public static void DestroyWindow() { }
        public static void CreateWindow() { }
    }
}
