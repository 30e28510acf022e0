// A stand-in for the engine (not on these machines): the scene, the frame loop, scene loading, the
// screen, the application and saved preferences, in their plainest form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		// The scene's objects, children too, in creation order.
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		// The last frame's GUI draws: texture name, or label or button text; rectangle; alpha.
		public static readonly List<(string name, Rect rect, float alpha)> draws = new List<(string, Rect, float)>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static string next_scene;
		public static int frame_count;
		public static bool quit;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// Replaces every scene object with the scene registered under that name.
		public static void load(string scene) {
			foreach (var g in objects) stop_sounds(g);
			objects.Clear();
			destroyed.Clear();
			scenes[scene]();
		}

		// Takes an object and its children out of the scene, to be copied with Instantiate.
		public static void prefab(GameObject g) {
			objects.Remove(g);
			foreach (var child in g.transform.children) prefab(child.gameObject);
		}

		// Plays frames; what the player pressed, clicked or touched lasts one frame.
		public static void play(int frames) {
			for (int i = 0; i < frames && !quit; i++) {
				frame();
				Input.mouse_down = false;
				Input.touches.Clear();
				Input.keys_down.Clear();
			}
		}

		static void frame() {
			phase("FixedUpdate");
			phase("Update");
			draws.Clear();
			phase("OnGUI");
			foreach (var g in destroyed) remove(g);
			destroyed.Clear();
			frame_count++;
			if (next_scene != null) {
				var scene = next_scene;
				next_scene = null;
				load(scene);
			}
		}

		static void phase(string callback) {
			List<MonoBehaviour> waiting;
			while ((waiting = behaviours().Where(b => !b.started).ToList()).Count > 0)
				foreach (var b in waiting) {
					b.started = true;
					run(b, "Start");
				}
			foreach (var b in behaviours().ToList()) {
				if (callback == "OnGUI") {
					GUI.color = new Color(1, 1, 1, 1);
					GUI.matrix = Matrix4x4.identity;
					GUI.depth = 0;
				}
				run(b, callback);
			}
		}

		static IEnumerable<MonoBehaviour> behaviours() {
			return objects.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled);
		}

		// An exception in a callback is printed, and the frame goes on.
		public static void run(MonoBehaviour b, string callback) {
			try {
				call(b, callback, null);
			}
			catch (Exception e) {
				Console.WriteLine(b.GetType().Name + "." + callback + ": " + e.GetType().Name + ": " + e.Message);
			}
		}

		// Calls the component's method of that name, public or not, with the value if it takes one.
		internal static bool call(Component c, string name, object value) {
			var key = (c.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			if (method == null) return false;
			method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 1 ? new[] { value } : null, null);
			return true;
		}

		internal static GameObject instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var copies = new Dictionary<object, object>();
			var copy = copy_tree(original, null, copies);
			foreach (var pair in copies)
				if (pair.Key is Component c) copy_fields(c, (Component)pair.Value, copies);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject copy_tree(GameObject g, Transform parent, Dictionary<object, object> copies) {
			var copy = new GameObject(g.name);
			copies[g] = copy;
			copy.transform.attach(parent);
			copy.transform.localPosition = g.transform.localPosition;
			copy.transform.localRotation = g.transform.localRotation;
			copy.transform.localScale = g.transform.localScale;
			foreach (var c in g.components) copies[c] = copy.AddComponent(c.GetType());
			foreach (var child in g.transform.children) copy_tree(child.gameObject, copy.transform, copies);
			return copy;
		}

		// Field values are copied; references into the copied tree point at the copy.
		static void copy_fields(Component from, Component to, Dictionary<object, object> copies) {
			for (var type = from.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					var value = field.GetValue(from);
					if (value is GameObject || value is Component) value = copies.GetValueOrDefault(value, value);
					else if (value is Material material) value = material.copy();
					else if (value is Array array) value = array.Clone();
					field.SetValue(to, value);
				}
			if (to is MonoBehaviour b) b.started = false;
		}

		static void remove(GameObject g) {
			stop_sounds(g);
			objects.Remove(g);
			foreach (var child in g.transform.children) remove(child.gameObject);
		}

		static void stop_sounds(GameObject g) {
			foreach (var sound in g.components.OfType<AudioSource>())
				if (sound.isPlaying) sound.Stop();
		}

		// Keeps a GUI draw, its rectangle through GUI.matrix; returns that rectangle.
		internal static Rect draw(string name, Rect r) {
			var corners = new[] { new Vector2(r.x, r.y), new Vector2(r.x + r.width, r.y), new Vector2(r.x, r.y + r.height), new Vector2(r.x + r.width, r.y + r.height) }
				.Select(GUI.matrix.MultiplyPoint).ToList();
			float left = corners.Min(p => p.x), top = corners.Min(p => p.y);
			var drawn = new Rect(left, top, corners.Max(p => p.x) - left, corners.Max(p => p.y) - top);
			draws.Add((name, drawn, GUI.color.a));
			return drawn;
		}
	}

	public static class Screen {
		public static int width => 1000;
		public static int height => 500;
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static int targetFrameRate;

		// The scene is loaded at the end of the frame.
		public static void LoadLevel(string name) {
			Engine.next_scene = name;
		}

		public static void OpenURL(string url) {
			Console.WriteLine("open URL " + url);
		}

		// The program ends at the end of the frame.
		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	// Kept in a file in the working folder, so that they last from run to run.
	public static class PlayerPrefs {
		const string file = "playerprefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> all => prefs ??= File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static string GetString(string key) => all.GetValueOrDefault(key, "");

		public static void SetString(string key, string value) {
			all[key] = value;
			save();
		}

		public static void DeleteAll() {
			all.Clear();
			save();
		}

		static void save() {
			File.WriteAllLines(file, all.Select(p => p.Key + "\t" + p.Value));
		}
	}
}
