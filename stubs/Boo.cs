// Stand-in for the UnityScript/Boo runtime helper (Boo.Lang is not served as a package).
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Each call in src/ has a string on one side, so both are joined as text.
		public static object op_Addition(object lhs, object rhs)
		{
			return Convert.ToString(lhs, CultureInfo.InvariantCulture) + Convert.ToString(rhs, CultureInfo.InvariantCulture);
		}
	}
}
