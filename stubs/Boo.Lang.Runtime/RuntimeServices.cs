// A stand-in for the runtime helpers of the engine's script compiler (not on these machines): only what src/ calls.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static string op_Addition(string left, string right) {
			return left + right;
		}
	}
}
