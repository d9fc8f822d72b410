// Stand-in of the Unity engine for this project: GameObject, the holder of components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> comps = new List<Component>();
		[NonSerialized] internal bool selfActive = true;
		/// <summary>
		/// Any int is kept here; Unity accepts only layers 0 to 31 and logs an error for any other
		/// value.
		/// </summary>
		public int layer;
		/// <summary>
		/// Any string can be assigned here; Unity throws when the tag assigned is not defined in
		/// the project's tag settings.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (var t in components) AddComponent(t);
		}
		// An object of the scene, or (root false) one outside it, like a prefab.
		internal GameObject(string name, bool root)
		{
			this.name = name;
			AddInternal(typeof(Transform));
			if (root) EngineHost.roots.Add(transform);
		}

		public Transform transform { get { return (Transform)comps[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool CompareTag(string tag) { return this.tag == tag; }

		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { var p = transform.parent; return selfActive && (p == null || p.go.activeInHierarchy); } }
		public void SetActive(bool value)
		{
			if (selfActive == value || destroyed) return;
			bool was = activeInHierarchy;
			selfActive = value;
			if (was != activeInHierarchy) EngineHost.Activate(this, !was);
		}

		// Active objects only; a name holding '/' is a path, and a leading '/' starts at a root.
		public static GameObject Find(string name)
		{
			var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
			foreach (var go in EngineHost.AllGameObjects(false))
			{
				if (name.StartsWith("/") && go.transform.parent != null || go.name != parts[0]) continue;
				var t = parts.Length > 1 ? go.transform.Find(parts[1]) : go.transform;
				if (t != null && t.go.activeInHierarchy) return t.go;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			var c = AddInternal(type);
			if (activeInHierarchy) EngineHost.Wake(c);
			return c;
		}
		internal Component AddInternal(Type type)
		{
			Component.constructing = this;
			Component c;
			try { c = (Component)Activator.CreateInstance(type, true); }
			finally { Component.constructing = null; }
			c.go = this;
			if (c is Transform t && comps.Count > 0)
			{
				transform.MoveTo(t);
				transform.destroyed = true;
				comps[0] = t;
			}
			else comps.Add(c);
			return c;
		}

		public T GetComponent<T>() { foreach (var c in comps) if (c is T t) return t; return default(T); }
		Component GetComponent(Type type) { return comps.Find(type.IsInstanceOfType); }
		public T[] GetComponents<T>() { return Collect<T>(false, true); }
		public T GetComponentInChildren<T>() { var all = GetComponentsInChildren<T>(); return all.Length > 0 ? all[0] : default(T); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Collect<T>(true, includeInactive); }
		public void GetComponentsInChildren<T>(List<T> results) { results.Clear(); Collect(true, false, results); }
		public T GetComponentInParent<T>()
		{
			for (var t = transform; t != null; t = t.parent)
			{
				var found = t.go.activeInHierarchy ? t.go.GetComponent<T>() : default(T);
				if (found != null) return found;
			}
			return default(T);
		}
		T[] Collect<T>(bool deep, bool includeInactive)
		{
			var into = new List<T>();
			Collect(deep, includeInactive, into);
			return into.ToArray();
		}
		void Collect<T>(bool deep, bool includeInactive, List<T> into)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (var c in comps) if (c is T t) into.Add(t);
			if (deep) foreach (var ch in transform.children) ch.go.Collect(true, includeInactive, into);
		}

		// As the engine's messages do: calls that method, public or not, on each script of this object.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool got = false;
			foreach (var c in comps.ToArray()) got |= Messages.Send(c, methodName, value);
			if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}
}
