// Stand-in of the Unity engine for this project: the host entry that runs frames, and the scene it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal class Pending { public MonoBehaviour target; public string method; public float at; }

		internal static List<Transform> roots = new List<Transform>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<Object> destroys = new List<Object>();
		internal static List<Behaviour> unstarted = new List<Behaviour>();
		internal static List<AsyncOperation> operations = new List<AsyncOperation>();
		static bool quitSent;

		public static event Action OnReset;
		public static string AssetsPath { get; set; } = FindAssets();
		public static bool QuitRequested { get; set; }

		static string FindAssets()
		{
			foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
				for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
					if (File.Exists(Path.Combine(d.FullName, "src", "Game.csproj"))) return Path.Combine(d.FullName, "src");
			return AppContext.BaseDirectory;
		}

		public static void Reset()
		{
			foreach (var t in roots.ToArray()) DestroyNow(t.go);
			roots.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); unstarted.Clear(); operations.Clear();
			QuitRequested = quitSent = false;
			Time.Reset(); Screen.Reset(); Input.Reset(); LayerMask.Reset(); Application.Reset(); SystemInfo.Reset(); Resources.Reset();
			OnReset?.Invoke();
		}

		// One frame: Start of new scripts, FixedUpdate steps, Update, Invoke timers, coroutines, LateUpdate, the cameras' render messages, OnGUI, then the Destroy calls of the frame.
		public static void Frame(float deltaTime = 1f / 30f)
		{
			Time.Advance(deltaTime);
			foreach (var op in operations.ToArray()) op.Complete();
			RunStarts();
			while (Time.fixedTime + Time.fixedDeltaTime <= Time.time)
			{
				Time.fixedTime += Time.fixedDeltaTime;
				Time.inFixed = true;
				Broadcast("FixedUpdate");
				Time.inFixed = false;
			}
			RunStarts();
			Broadcast("Update");
			RunInvokes();
			Coroutine.Resume();
			Broadcast("LateUpdate");
			Camera.RenderAll();
			Broadcast("OnGUI");
			// Objects destroyed this frame still take part in this frame's rendering and OnGUI,
			// whereas Unity always carries out a Destroy before rendering.
			foreach (var o in destroys.ToArray()) DestroyNow(o);
			destroys.Clear();
			if (QuitRequested && !quitSent)
			{
				quitSent = true;
				Broadcast("OnApplicationQuit");
			}
		}

		// The application losing or regaining focus on a device, as the engine reports it to every script.
		public static void Pause(bool paused)
		{
			foreach (var go in AllGameObjects(false))
				foreach (var c in go.comps.ToArray()) Messages.Send(c, "OnApplicationPause", paused);
		}

		static void RunStarts()
		{
			foreach (var b in unstarted.ToArray())
			{
				if (b.destroyed) unstarted.Remove(b);
				else if (b.isActiveAndEnabled)
				{
					unstarted.Remove(b);
					Messages.Call(b, "Start");
				}
			}
		}

		static void Broadcast(string message)
		{
			var list = new List<Behaviour>();
			foreach (var go in AllGameObjects(false))
				foreach (var c in go.comps)
					if (c is MonoBehaviour b && b.awoken && !unstarted.Contains(b)) list.Add(b);
			foreach (var b in list)
				if (!b.destroyed && b.isActiveAndEnabled) Messages.Call(b, message);
		}

		static void RunInvokes()
		{
			foreach (var p in invokes.ToArray())
			{
				if (p.at > Time.time) continue;
				invokes.Remove(p);
				if (!p.target.destroyed && !Messages.Call(p.target, p.method))
					Debug.LogError("Trying to Invoke method: " + p.target.GetType().Name + "." + p.method + " couldn't be called.");
			}
		}

		internal static IEnumerable<GameObject> AllGameObjects(bool includeInactive)
		{
			var stack = new Stack<Transform>();
			for (int i = roots.Count - 1; i >= 0; i--) stack.Push(roots[i]);
			while (stack.Count > 0)
			{
				var t = stack.Pop();
				if (t.go.destroyed || !includeInactive && !t.go.selfActive) continue;
				yield return t.go;
				for (int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
			}
		}

		// Runs the messages of a GameObject whose activeInHierarchy just turned on or off, and of its children.
		internal static void Activate(GameObject go, bool on)
		{
			if (go.destroyed || go.activeInHierarchy != on) return;
			foreach (var c in go.comps.ToArray())
			{
				if (on) Wake(c);
				else if (c is Behaviour b && b.awoken && b.enabledSelf)
				{
					Messages.Call(b, "OnDisable");
					Coroutine.StopAll(b);
				}
			}
			foreach (var ch in go.transform.children.ToArray()) Activate(ch.go, on);
		}

		internal static void Wake(Component c)
		{
			if (!(c is Behaviour b) || b.destroyed) return;
			if (!b.awoken)
			{
				b.awoken = true;
				unstarted.Add(b);
				Messages.Call(b, "Awake");
			}
			if (b.enabledSelf && b.go.activeInHierarchy && !b.destroyed) Messages.Call(b, "OnEnable");
		}

		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				if (go.activeInHierarchy) { go.selfActive = false; Activate(go, false); }
				foreach (var ch in go.transform.children.ToArray()) DestroyNow(ch.go);
				for (int i = go.comps.Count - 1; i > 0; i--) DestroyNow(go.comps[i]);
				go.transform.Unlink();
				go.transform.destroyed = true;
				go.transform.OnEngineDestroy();
			}
			else if (o is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
			else if (o is Component c)
			{
				if (c is Behaviour b)
				{
					if (b.awoken && b.enabledSelf && b.go.activeInHierarchy) Messages.Call(b, "OnDisable");
					if (b.awoken) Messages.Call(b, "OnDestroy");
					Coroutine.StopAll(b);
					invokes.RemoveAll(p => p.target == b);
				}
				c.go.comps.Remove(c);
			}
			o.destroyed = true;
			o.OnEngineDestroy();
		}
	}

	// The engine's messages, called by reflection: the most derived method of that name, public or not.
	static class Messages
	{
		static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

		static MethodInfo Find(Type type, string name, int args)
		{
			var key = (type, name, args);
			if (cache.TryGetValue(key, out var found)) return found;
			for (var t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				{
					int n = m.GetParameters().Length;
					if (m.Name == name && (n == 0 || n == args)) { found = m; break; }
				}
			return cache[key] = found;
		}

		internal static bool Call(Behaviour b, string name)
		{
			var m = b is MonoBehaviour ? Find(b.GetType(), name, 0) : null;
			if (m != null) Invoke(m, b, null);
			return m != null;
		}

		internal static bool Send(Component c, string name, params object[] values)
		{
			var m = c is MonoBehaviour ? Find(c.GetType(), name, values.Length) : null;
			if (m != null) Invoke(m, c, m.GetParameters().Length == 0 ? null : values);
			return m != null;
		}

		// As in the engine, an exception in a script is logged and the frame goes on.
		static void Invoke(MethodInfo m, object target, object[] args)
		{
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}
	}
}
