// Stand-in for the Boo and UnityScript runtime helpers that the decompiled scripts call.
using System;
using System.Collections;

namespace Boo { internal static class Namespace { } }
namespace Boo.Lang { internal static class Namespace { } }
namespace UnityScript { internal static class Namespace { } }
namespace UnityScript.TypeSystem { internal static class Namespace { } }
namespace UnityScript.Steps { internal static class Namespace { } }
namespace UnityEngine.SceneManagement { internal static class Namespace { } }

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's "+": joins as text when either side is a string, else adds numbers.</summary>
		public static object op_Addition(object a, object b)
		{
			if (a is string || b is string) return Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture) + Convert.ToString(b, System.Globalization.CultureInfo.InvariantCulture);
			if (a is int x && b is int y) return x + y;
			return Convert.ToDouble(a) + Convert.ToDouble(b);
		}
		public static string op_Addition(string a, object b) { return (string)op_Addition((object)a, b); }
		public static string op_Addition(object a, string b) { return (string)op_Addition(a, (object)b); }
		public static string op_Addition(string a, string b) { return a + b; }

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			return Convert.ChangeType(value, toType);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj)
		{
			if (obj is IEnumerator e) return e;
			if (obj is IEnumerable en) return en.GetEnumerator();
			return new object[] { obj }.GetEnumerator();
		}
		/// <summary>Writes a value back into the collection being walked; the walks here only read.</summary>
		public static void Update(IEnumerator e, object newValue) { }
	}
}
