// Stand-in of the Unity engine for this project: Instantiate, copying objects the way the engine serializes them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	static class Cloner
	{
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// A GameObject (or a component's GameObject) is copied with its children and components, at the root of the scene.
		internal static Object Clone(Object original)
		{
			var go = original as GameObject ?? (original as Component)?.go;
			// A null original reaches CloneAsset and fails with a NullReferenceException, whereas
			// Unity's Instantiate throws an ArgumentException for a null object.
			if (go == null) return CloneAsset(original);
			var map = new Dictionary<Object, Object>();
			var copy = Copy(go, map);
			foreach (var pair in map)
				if (pair.Key is Component c) CopyFields(c, pair.Value, c.GetType(), map);
			copy.name = go.name + "(Clone)";
			EngineHost.roots.Add(copy.transform);
			if (copy.activeInHierarchy) EngineHost.Activate(copy, true);
			return map[original];
		}

		// A copy of the hierarchy with new components, their fields not yet copied, outside the scene.
		static GameObject Copy(GameObject go, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(go.name, false) { layer = go.layer, tag = go.tag, selfActive = go.selfActive };
			map[go] = copy;
			var t = copy.transform;
			foreach (var c in go.comps)
			{
				var cc = c.GetType() == typeof(Transform) ? t : copy.AddInternal(c.GetType());
				map[c] = cc;
				if (cc is Behaviour b) b.enabledSelf = ((Behaviour)c).enabledSelf;
			}
			t = copy.transform;
			t.localPosition = go.transform.localPosition; t.localRotation = go.transform.localRotation; t.localScale = go.transform.localScale;
			foreach (var ch in go.transform.children) Copy(ch.go, map).transform.SetParent(t, false);
			return copy;
		}

		static Object CloneAsset(Object original)
		{
			var type = original.GetType();
			var ctor = type.GetConstructor(new[] { type });
			Object copy;
			if (ctor != null) copy = (Object)ctor.Invoke(new object[] { original });
			else
			{
				copy = Resources.Blank(type, "");
				CopyFields(original, copy, type, new Dictionary<Object, Object>());
			}
			copy.name = original.name + "(Clone)";
			return copy;
		}

		// Copies what the engine serializes: for scripts, public and [SerializeField] fields; for the engine's own types, every field.
		static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map, int depth = 0)
		{
			foreach (var f in SerializedFields(type, true)) f.SetValue(to, CopyValue(f.GetValue(from), map, depth));
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type, bool engineTypes)
		{
			for (var t = type; t != null && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
			{
				bool engine = engineTypes && t.Assembly == typeof(Object).Assembly;
				foreach (var f in t.GetFields(Fields))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (engine || !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && Serializable(f.FieldType)) yield return f;
				}
			}
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType;
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (v is Object o) return map.TryGetValue(o, out var mapped) ? mapped : o;
			if (depth > 7) return null;
			if (v is Array a)
			{
				var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return na;
			}
			var type = v.GetType();
			var copy = Resources.New(type);
			if (v is IList list)
				foreach (var e in list) ((IList)copy).Add(CopyValue(e, map, depth + 1));
			else if (v is IDictionary dict)
				foreach (DictionaryEntry e in dict) ((IDictionary)copy)[e.Key] = CopyValue(e.Value, map, depth + 1);
			else CopyFields(v, copy, type, map, depth + 1);
			return copy;
		}
	}
}
