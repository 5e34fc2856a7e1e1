// Stand-in for the UnityScript runtime (Boo.Lang): only RuntimeServices.EqualityOperator, which the
// converted scripts use to compare values.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null)
				return rhs == null;
			return lhs.Equals(rhs);
		}
	}
}
