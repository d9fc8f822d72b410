// Stand-in of the Unity engine for this project: JsonUtility, writing and reading the fields the engine serializes.
using System;
using System.Collections;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
	public static class JsonUtility
	{
		public static string ToJson(object obj) { return ToJson(obj, false); }
		public static string ToJson(object obj, bool prettyPrint)
		{
			return obj == null ? "" : Fields(obj).ToJsonString(new JsonSerializerOptions { WriteIndented = prettyPrint });
		}

		public static void FromJsonOverwrite(string json, object objectToOverwrite) { Read((JsonObject)JsonNode.Parse(json), objectToOverwrite); }

		static JsonNode Write(object v, Type type)
		{
			if (typeof(Object).IsAssignableFrom(type)) return new JsonObject { ["instanceID"] = v is Object o && o ? o.id : 0 };
			if (type == typeof(string)) return (string)v ?? "";
			if (type.IsEnum) return Convert.ToInt64(v);
			// A whole-number float comes out as 1 here, where Unity writes 1.0.
			if (type.IsPrimitive) return JsonSerializer.SerializeToNode(v, type);
			if (v is IList list) return new JsonArray(list.Cast<object>().Select(e => Write(e, Element(type))).ToArray());
			return v == null ? new JsonObject() : Fields(v);
		}

		static JsonObject Fields(object v)
		{
			var node = new JsonObject();
			foreach (var f in Cloner.SerializedFields(v.GetType(), false)) node[f.Name] = Write(f.GetValue(v), f.FieldType);
			return node;
		}

		static Type Element(Type t) { return t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0]; }

		static void Read(JsonObject node, object target)
		{
			foreach (var f in Cloner.SerializedFields(target.GetType(), false))
				if (node.TryGetPropertyValue(f.Name, out var value)) f.SetValue(target, Read(value, f.FieldType, f.GetValue(target)));
		}

		static object Read(JsonNode node, Type type, object current)
		{
			if (node == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (typeof(Object).IsAssignableFrom(type))
			{
				int id = (int)node["instanceID"];
				if (current is Object c && c.id == id) return c;
				return EngineHost.AllGameObjects(true).SelectMany(g => g.comps.Prepend<Object>(g)).FirstOrDefault(o => o.id == id);
			}
			if (type == typeof(string) || type.IsEnum || type.IsPrimitive) return node.Deserialize(type);
			if (node is JsonArray items)
			{
				var values = items.Select(e => Read(e, Element(type), null)).ToArray();
				if (type.IsArray) { var a = Array.CreateInstance(type.GetElementType(), values.Length); Array.Copy(values, a, values.Length); return a; }
				var l = (IList)Activator.CreateInstance(type);
				foreach (var e in values) l.Add(e);
				return l;
			}
			var target = current ?? Resources.New(type);
			Read((JsonObject)node, target);
			return target;
		}
	}
}
