// Stand-in of the Unity engine for this project: Time, Debug, Application, Screen and SystemInfo, with values the host sets.
using System;
using System.Diagnostics;

namespace UnityEngine
{
	public sealed class Time
	{
		/// <summary>
		/// Fixed at 0.02 here and readable only inside the engine; in Unity, fixedDeltaTime is a
		/// public property that scripts can change, 0.02 by default.
		/// </summary>
		internal const float fixedDeltaTime = 0.02f;
		internal static float fixedTime;
		internal static bool inFixed;
		static float now, delta;

		public static float time { get { return inFixed ? fixedTime : now; } }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : delta; } }
		// There is no time scale here, so real time runs with game time.
		public static float realtimeSinceStartup { get { return now; } }
		public static int frameCount { get; private set; }

		internal static void Advance(float dt) { frameCount++; delta = dt; now += dt; }
		internal static void Reset() { now = delta = fixedTime = 0f; frameCount = 0; inFixed = false; }
	}

	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

	public sealed class Debug
	{
		public static void Log(object message) { Write(LogType.Log, message); }
		public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		/// <summary>
		/// The context is ignored here; Unity uses it to point to that object when the message is
		/// selected in the Editor's Console.
		/// </summary>
		public static void LogError(object message, Object context) { Write(LogType.Error, message); }
		public static void LogException(Exception exception) { Application.Report(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception); }
		// Editor gizmo lines: the player draws none.
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f, bool depthTest = true) { }

		static void Write(LogType type, object message)
		{
			Application.Report(message == null ? "Null" : message.ToString(), type == LogType.Log ? "" : new StackTrace(2).ToString(), type);
		}
	}

	public sealed class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;

		public static string dataPath { get { return EngineHost.AssetsPath; } }
		public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
		/// <summary>
		/// Always true here; in Unity it is false in the Editor outside Play mode.
		/// </summary>
		public static bool isPlaying { get { return true; } }
		// Stand-in only: the host may point it elsewhere.
		public static string persistentDataPath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GamePersistentData");
		public static void Quit() { EngineHost.QuitRequested = true; }

		internal static void Report(string condition, string stackTrace, LogType type)
		{
			(type == LogType.Log ? Console.Out : Console.Error).WriteLine(type == LogType.Log ? condition : type + ": " + condition);
			logMessageReceived?.Invoke(condition, stackTrace, type);
		}
		internal static void Reset() { logMessageReceived = null; }
	}

	// Stand-in only: the setters of Screen and SystemInfo are the host's.
	public sealed class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
		internal static void Reset() { width = 1920; height = 1080; }
		static Screen() { Reset(); }
	}

	public sealed class SystemInfo
	{
		public static bool supportsInstancing { get; set; }
		public static Rendering.GraphicsDeviceType graphicsDeviceType { get; set; }
		internal static void Reset() { supportsInstancing = true; graphicsDeviceType = Rendering.GraphicsDeviceType.OpenGLCore; }
		static SystemInfo() { Reset(); }
	}
}
