// A small replacement for Boo.Lang.Runtime, the runtime of the scripts compiled from UnityScript:
// only the operator that they call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// The + of UnityScript where one operand is a string: both operands joined as strings.
		public static string op_Addition(object lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}
	}
}
