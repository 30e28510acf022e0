// A stand-in for the engine (not on these machines): renderers, materials, sounds, text and the
// assets they use, with only the members that src/ calls. Nothing is painted and there is no sound
// device: a sound prints what it plays.
using System.Collections.Generic;

namespace UnityEngine {
	public class Renderer : Component {
		// Each renderer has its own material; Instantiate copies it for the copy.
		public Material material = new Material();
	}

	public class Material {
		public int renderQueue;
		public Vector2 mainTextureOffset;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetColor(string property, Color color) {
			colors[property] = color;
		}

		internal Material copy() {
			var m = new Material { renderQueue = renderQueue, mainTextureOffset = mainTextureOffset };
			foreach (var c in colors) m.colors[c.Key] = c.Value;
			return m;
		}
	}

	public class AudioClip : Object {
		public readonly float length;

		public AudioClip(string name, float length) {
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		bool playing;
		int play_frame;

		// From Play until Stop, or until the clip's length has passed at 0.02 s a frame.
		public bool isPlaying => playing && (Engine.frame_count - play_frame) * 0.02f < clip.length;

		public void Play() {
			if (clip == null) return;
			Debug.Log("play " + clip.name);
			playing = true;
			play_frame = Engine.frame_count;
		}

		public void Stop() {
			if (clip != null) Debug.Log("stop " + clip.name);
			playing = false;
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Texture2D : Object {
		public Texture2D(string name) {
			this.name = name;
		}
	}

	public class GUIStyle {
	}

	public class HideInInspector : System.Attribute {
	}

	public enum RuntimePlatform { WindowsEditor, WindowsPlayer, Android }
}
