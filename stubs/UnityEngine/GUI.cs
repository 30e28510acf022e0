// A stand-in for the engine (not on these machines): the immediate-mode GUI. Nothing is painted: each
// frame's draws are kept in Engine.draws for the `show` command.
namespace UnityEngine {
	public static class GUI {
		// These start fresh for each OnGUI call.
		public static Color color;
		public static int depth;
		public static Matrix4x4 matrix;

		public static void DrawTexture(Rect position, Texture2D image) {
			Engine.draw(image == null ? "none" : image.name, position);
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Engine.draw("label \"" + text + "\"", position);
		}

		// True in the frame that a click lands in the rectangle.
		public static bool Button(Rect position, string text) {
			var drawn = Engine.draw("button \"" + text + "\"", position);
			return Input.mouse_down && drawn.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class GUIUtility {
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot) {
			GUI.matrix = new Matrix4x4 { m00 = scale.x, m03 = pivot.x - scale.x * pivot.x, m11 = scale.y, m13 = pivot.y - scale.y * pivot.y } * GUI.matrix;
		}

		// Degrees, clockwise on the screen.
		public static void RotateAroundPivot(float angle, Vector2 pivot) {
			float c = (float)System.Math.Cos(angle * System.Math.PI / 180), s = (float)System.Math.Sin(angle * System.Math.PI / 180);
			GUI.matrix = new Matrix4x4 { m00 = c, m01 = -s, m03 = pivot.x - c * pivot.x + s * pivot.y, m10 = s, m11 = c, m13 = pivot.y - s * pivot.x - c * pivot.y } * GUI.matrix;
		}
	}
}
