// Stand-in of the Unity engine for this project: Java calls recorded, each answering the type's default value or what the host set for that class and method; there is no Java VM.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		static readonly Dictionary<string, object> answers = new Dictionary<string, object>();
		// Stand-in only: every call made, constructors as "<init>", in order.
		public static readonly List<(string className, string method, object[] args)> calls = new List<(string, string, object[])>();

		static AndroidJavaObject() { EngineHost.OnReset += () => { answers.Clear(); calls.Clear(); }; }

		// Stand-in only: what calls of that method on that class answer from now on.
		public static void SetAnswer(string className, string methodName, object value) { answers[className + "." + methodName] = value; }

		readonly string className;

		public AndroidJavaObject(string className, params object[] args) : this(className) { calls.Add((className, "<init>", args)); }
		protected AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName, params object[] args) { Call<object>(methodName, args); }
		public T Call<T>(string methodName, params object[] args)
		{
			object answer;
			calls.Add((className, methodName, args));
			return answers.TryGetValue(className + "." + methodName, out answer) ? (T)answer : default(T);
		}
		public void CallStatic(string methodName, params object[] args) { Call<object>(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return Call<T>(methodName, args); }

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
