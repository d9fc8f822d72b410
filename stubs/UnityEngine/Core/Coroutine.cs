// Stand-in of the Unity engine for this project: coroutines and what they wait on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class YieldInstruction { }

	// Runs after Update each frame; a yielded IEnumerator (a WWW too) runs nested in the same coroutine.
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		object wait;
		int waitFrame;
		float waitUntil;
		bool done;

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			EngineHost.coroutines.Add(c);
			c.Step();
			return c;
		}

		internal void Stop() { done = true; EngineHost.coroutines.Remove(this); }
		internal static void StopAll(Behaviour owner)
		{
			foreach (var c in EngineHost.coroutines.ToArray()) if (c.owner == owner) c.Stop();
		}

		internal static void Resume()
		{
			foreach (var c in EngineHost.coroutines.ToArray())
				if (!c.done && c.Ready()) c.Step();
		}

		bool Ready()
		{
			if (waitFrame >= Time.frameCount) return false;
			if (wait is WaitForSeconds) return Time.time >= waitUntil;
			if (wait is Coroutine c) return c.done;
			if (wait is AsyncOperation op) return op.isDone;
			return true;
		}

		void Step()
		{
			while (!done)
			{
				var top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); Stop(); return; }
				if (done) return;
				if (!more)
				{
					stack.Pop();
					if (stack.Count > 0) continue;
					Stop();
					foreach (var c in EngineHost.coroutines.ToArray()) if (c.wait == this && !c.done) c.Step();
					return;
				}
				wait = top.Current;
				if (wait is IEnumerator nested) { stack.Push(nested); continue; }
				waitFrame = Time.frameCount;
				if (wait is WaitForSeconds w) waitUntil = Time.time + w.seconds;
				return;
			}
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	// Completes on the next frame, then runs what the engine part that made it hands in.
	public class AsyncOperation : YieldInstruction
	{
		internal Action onDone;
		internal AsyncOperation() { EngineHost.operations.Add(this); }
		public bool isDone { get; private set; }
		internal void Complete()
		{
			isDone = true;
			EngineHost.operations.Remove(this);
			onDone?.Invoke();
		}
	}

	// Reads file:// URLs and plain paths from disk.
	public class WWW : CustomYieldInstruction, IDisposable
	{
		readonly byte[] data;
		public WWW(string url)
		{
			// Only local files are read, so an http or https URL ends up in error, unlike Unity's
			// WWW, which downloads it.
			try { data = File.ReadAllBytes(url.StartsWith("file:") ? new Uri(url).LocalPath : url); }
			catch (Exception e) { error = e.Message; }
		}
		public override bool keepWaiting { get { return false; } }
		public string error { get; }
		public string text { get { return data == null ? "" : new StreamReader(new MemoryStream(data), Encoding.UTF8).ReadToEnd(); } }
		public void Dispose() { }
	}
}
