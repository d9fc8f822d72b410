/*
 * Reflection helpers for Lua: builds an empty List<T> from a type name via LuaObject.FindType, and
 * loads an assembly from raw bytes, returning null for null data.
 */
using UnityEngine;
using SLua;
using System;
using System.Reflection;

namespace RENVEVIK
{
	[CustomLuaClass]
	public class TypeHelper
	{
		public static object MakeListT(string typeName)
		{
			Type typeList = LuaObject.FindType("System.Collections.Generic.List`1");
			Type typeArg = LuaObject.FindType(typeName);

			Type finalType = typeList.MakeGenericType(typeArg);
			return Activator.CreateInstance(finalType);
		}

		public static Assembly LoadAssembly(byte[] data)
		{
			if(data == null)
				return null;
			return Assembly.Load(data);
		}
	}
}
