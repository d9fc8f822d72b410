// Stand-in of the Unity engine for this project: input, answering what the host has set.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Space = 32 }
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public sealed class Input
	{
		static readonly HashSet<int> down = new HashSet<int>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		// Stand-in only: the setters are the host's, as are SetMouseButton and SetKey.
		public static Vector3 mousePosition { get; set; }
		public static Touch[] touches { get; set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButton(int button) { return down.Contains(button); }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }

		public static void SetMouseButton(int button, bool pressed) { if (pressed) down.Add(button); else down.Remove(button); }
		public static void SetKey(KeyCode key, bool pressed) { if (pressed) keys.Add(key); else keys.Remove(key); }

		internal static void Reset() { down.Clear(); keys.Clear(); mousePosition = Vector3.zero; touches = new Touch[0]; }
	}
}
