// Stand-in for the Boo and UnityScript runtime helpers that the decompiled scripts call.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return object.Equals(lhs, rhs);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// Reads the public static property or field of the name on a Type target.
		public static object GetProperty(object target, string name)
		{
			Type type = (Type)target;
			PropertyInfo property = type.GetProperty(name);
			return property != null ? property.GetValue(null) : type.GetField(name).GetValue(null);
		}
	}
}
