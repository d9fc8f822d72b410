// Stand-in of the Unity engine for this project: the base of every engine object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

	public class Object
	{
		static int lastId;
		[NonSerialized] internal int id = NextId();
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string objName = "";
		[NonSerialized] public HideFlags hideFlags;

		internal static int NextId() { return ++lastId; }

		public string name
		{
			get { var c = this as Component; return c != null && c.go != null ? c.go.objName : objName; }
			set { var c = this as Component; if (c != null && c.go != null) c.go.objName = value; else objName = value; }
		}

		public override int GetHashCode() { return id; }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b); return ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		// Called once when the engine destroys this object (a hook for the other engine parts).
		internal virtual void OnEngineDestroy() { }

		// Takes effect at the end of the frame, as in the engine.
		public static void Destroy(Object obj) { if (!IsNull(obj) && !EngineHost.destroys.Contains(obj)) EngineHost.destroys.Add(obj); }
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) EngineHost.DestroyNow(obj); }
		// No scene is unloaded here, so every object already outlives a scene load.
		public static void DontDestroyOnLoad(Object target) { }

		public static Object Instantiate(Object original) { return Cloner.Clone(original); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original); }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var found = new List<T>();
			foreach (var go in EngineHost.AllGameObjects(false))
			{
				if (go is T g) found.Add(g);
				foreach (var c in go.comps) if (c is T t) found.Add(t);
			}
			return found.ToArray();
		}
	}
}
