// Stand-in of the Unity engine for this project: Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		[ThreadStatic] internal static GameObject constructing;
		[NonSerialized] internal GameObject go = constructing;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go?.transform; } }
		public bool CompareTag(string tag) { return go.CompareTag(tag); }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
		public void GetComponentsInChildren<T>(List<T> results) { go.GetComponentsInChildren(results); }
		public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
	}

	public class Behaviour : Component
	{
		[NonSerialized] internal bool awoken, enabledSelf = true;

		public bool enabled
		{
			get { return enabledSelf; }
			set
			{
				// A destroyed behaviour ignores the new value here, where Unity throws a
				// MissingReferenceException when a destroyed object is used.
				if (enabledSelf == value || destroyed) return;
				enabledSelf = value;
				if (awoken && go.activeInHierarchy) Messages.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return enabledSelf && go != null && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Coroutine.Start(this, routine); }
		public void StopCoroutine(Coroutine routine) { if (routine != null && routine.owner == this) routine.Stop(); }

		public void Invoke(string methodName, float time) { EngineHost.invokes.Add(new EngineHost.Pending { target = this, method = methodName, at = Time.time + time }); }
	}
}
