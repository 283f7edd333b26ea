// Stand-in for Boo.Lang (the Boo language's runtime, shipped with Unity's UnityScript), which can't be had
// here: the one helper the converted scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// UnityScript's + with a string: the two joined as text
		public static string op_Addition(string left, object right) { return left + right; }
	}
}
