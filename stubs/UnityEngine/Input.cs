// A stand-in for the engine (not on these machines): the pointer, touches, tilt and keys, set by the
// player's typed commands (Program.cs) instead of a device.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { LeftShift }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		// Pixels from the bottom-left, as in the engine.
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		// These last one frame: Engine.play clears them after each.
		public static bool mouse_down;
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly HashSet<string> keys_down = new HashSet<string>();
		// Held until the command that holds them ends.
		public static readonly HashSet<string> keys = new HashSet<string>();

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetMouseButton(int button) => button == 0 && mouse_down;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouse_down;
		public static bool GetKey(KeyCode key) => keys.Contains(key.ToString());
		public static bool GetKey(string name) => keys.Contains(name);
		public static bool GetKeyDown(string name) => keys_down.Contains(name);
	}
}
