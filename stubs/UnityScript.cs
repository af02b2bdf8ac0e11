// Stand-in for the UnityScript runtime helpers that scripts converted from UnityScript call
// (Boo.Lang.Runtime and UnityScript.Lang): string concatenation and parseFloat.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's + when one side is a string: concatenation.</summary>
		public static string op_Addition(object lhs, object rhs) =>
			Convert.ToString(lhs, CultureInfo.InvariantCulture) + Convert.ToString(rhs, CultureInfo.InvariantCulture);
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(object value) => Convert.ToSingle(value, CultureInfo.InvariantCulture);
	}
}
