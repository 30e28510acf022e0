// A stand-in for the helpers of the engine's script compiler (not on these machines): only what src/ calls.
using System.Globalization;

namespace UnityScript.Lang {
	public static class UnityBuiltins {
		// Text that is no number gives NaN, which equals nothing.
		public static float parseFloat(string value) {
			return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : float.NaN;
		}
	}
}
