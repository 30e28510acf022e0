// The start of the game: it registers the two scenes, built in code from the src/ scripts (engine
// scenes are not written), loads scene_menu and plays frames from the commands typed on standard
// input, until the input ends or the game quits.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	public static void Main() {
		start();
		// Quit is tested before each read, so no line is read after a frame calls
		// Application.Quit.
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) command(line);
	}

	public static void start() {
		Engine.quit = false;
		Input.mousePosition = Input.acceleration = Vector3.zero;
		Input.keys.Clear();
		// Each builder runs on every load of its scene, after the scene is emptied, so each load
		// gets new objects.
		Engine.scenes["scene_menu"] = build_menu;
		Engine.scenes["scene1"] = build_scene1;
		Engine.load("scene_menu");
	}

	public static void command(string line) {
		// A blank line gives no words, so FirstOrDefault is null and the line does nothing.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A missing word, bad number or unknown name throws; the catch prints it and only this
		// line is lost.
		try {
			switch (words.FirstOrDefault()) {
			case null: break;
			case "wait": Engine.play(int.Parse(words[1])); break;
			case "mouse": point(words); break;
			// Engine.play clears mouse_down after the one frame, so GUI.Button sees exactly one
			// click.
			case "click": point(words); Input.mouse_down = true; Engine.play(1); break;
			case "touch": Input.touches.Add(new Touch { position = new Vector2(float.Parse(words[1]), Screen.height - float.Parse(words[2])), phase = TouchPhase.Began }); Engine.play(1); break;
			case "tilt": Input.acceleration = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0); break;
			case "key":
				// "key a+b 5" holds a and b for 5 frames; keys_down has them only in the first, as
				// play clears it after each frame.
				int frames = words.Length > 2 ? int.Parse(words[2]) : 1;
				Input.keys.UnionWith(words[1].Split('+'));
				Input.keys_down.UnionWith(Input.keys);
				Engine.play(frames);
				Input.keys.Clear();
				break;
			// OnMouseDown goes to every MonoBehaviour of the object, enabled or not; the pointer
			// does not move.
			case "tap": find(words[1]).components.OfType<MonoBehaviour>().ToList().ForEach(b => Engine.run(b, "OnMouseDown")); Engine.play(1); break;
			case "add":
				// words[1] must be a full type name in this program's assembly; a type that is no
				// Component fails the cast in AddComponent.
				var type = typeof(Program).Assembly.GetType(words[1]) ?? throw new ArgumentException("no component " + words[1]);
				var name = words.Length > 2 ? words[2] : words[1];
				fill((GameObject.Find(name) ?? new GameObject(name)).AddComponent(type));
				break;
			case "send": find(words[1]).SendMessage(words[2]); break;
			case "show": show(); break;
			default: throw new ArgumentException("no such command");
			}
		}
		catch (Exception e) {
			Console.WriteLine("cannot read \"" + line + "\": " + e.Message);
		}
	}

	// Screen pixels from the top-left, as `show` prints them.
	static void point(string[] words) {
		// With Screen.height 500, "mouse 800 220" sets mousePosition to (800, 280, 0).
		Input.mousePosition = new Vector3(float.Parse(words[1]), Screen.height - float.Parse(words[2]), 0);
	}

	static GameObject find(string name) {
		return GameObject.Find(name) ?? throw new ArgumentException("no object " + name);
	}

	static void show() {
		foreach (var d in Engine.draws)
			Console.WriteLine($"draw {d.name.Replace("\n", "\\n")} ({number(d.rect.x)}, {number(d.rect.y)}, {number(d.rect.width)}, {number(d.rect.height)}) alpha {number(d.alpha)}");
		foreach (var g in Engine.objects) {
			var p = g.transform.position;
			var q = g.transform.rotation;
			// The z angle in the engine's z, x, y order: 90° about z alone, q = (0, 0, 0.7071,
			// 0.7071), gives atan2(1, 0) = 90; -90 prints as 270 after adding 360.
			double z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z)) * 180 / Math.PI;
			var text = g.GetComponent(typeof(TextMesh)) is TextMesh mesh ? " text \"" + mesh.text?.Replace("\n", "\\n") + "\"" : "";
			Console.WriteLine($"object {g.name} ({number(p.x)}, {number(p.y)}, {number(p.z)}) z {number((float)(z + 360) % 360)}{text}");
		}
	}

	// Two decimals at most, and no "-0".
	static string number(float value) {
		// Rounding -0.001 gives -0, and adding 0.0 makes it +0, printed "0".
		return (Math.Round(value, 2) + 0.0).ToString();
	}

	/// <summary>
	/// Each frame runs scripts in the scene's creation order, so this order is also the order of
	/// Start, Update and of the draws that show prints.
	/// </summary>
	static void build_menu() {
		add<back_drawer_s>(obj("back_drawer"));
		add<button_play_s>(obj("button_play"));
		add<button_exit_s>(obj("button_exit"));
		add<button_destroy_s>(obj("button_destroy"));
		add<button_sound_s>(sound(obj("button_sound"), null));
		add<cubes_ad_s>(obj("cubes_ad"));
		add<music_by_s>(obj("music_by"));
		add<ad_service>(obj("ad_controller"));
	}

	static void build_scene1() {
		obj("camera", null, 0, 1);
		// preloader_play leaves the scene once filled, so its script runs only in copies made by
		// Instantiate.
		add<gui_s>(obj("gui")).preloader_play = prefab(add<preloader_play_s>(obj("preloader_play")));

		var gg = add<gg_s>(obj("gg", null, 0, -0.5f));
		gg.speed = 30;
		gg.legs = obj("legs", gg.transform, 0, 0);
		gg.body = obj("body", gg.transform, 0, 0.6f);
		gg.arm1 = obj("arm1", gg.body.transform, -0.3f, 0.4f);
		gg.arm2 = obj("arm2", gg.body.transform, 0.3f, 0.4f);
		// Offsets are local: the head's world y is -0.5 + 0.6 + 0.9 = 1.0 while nothing is turned
		// or scaled.
		gg.head = obj("head", gg.body.transform, 0, 0.9f);
		gg.eye1 = add<eye_s>(obj("eye1", gg.head.transform, -0.1f, 0.1f)).gameObject;
		gg.eye2 = add<eye_s>(obj("eye2", gg.head.transform, 0.1f, 0.1f)).gameObject;
		gg.head_obj = head_base();
		gg.dust = prefab(add<dust_s>(obj("dust")));
		gg.sound_bones = prefab(add<cutter_s>(sound(obj("sound_bones"), "bones")));
		gg.sound_dust = prefab(add<cutter_s>(sound(obj("sound_dust"), "dust")));
		gg.part_body = prefab(add<gg_cutter_s>(obj("part_body")));
		gg.part_legs = prefab(add<gg_cutter_s>(obj("part_legs")));
		gg.part_arm = prefab(add<gg_cutter_s>(obj("part_arm")));

		add<info_text_s>(obj("info_text"));
		add<start_text_s>(sound(obj("start_text"), "beep"));
		var start = add<start_s>(obj("start"));
		var sign = add<zombie_sign_s>(obj("zombie_sign"));
		// The text mesh is a child made before prefab(sign), so it leaves the scene with the sign,
		// and each copy gets its own text mesh in text_mesh.
		sign.text_mesh = text_mesh(sign.transform);
		start.zombie_sign = prefab(sign);
		var old_head = add<old_head_s>(obj("old_head"));
		old_head.text_mesh = text_mesh(old_head.transform);
		start.old_head = prefab(old_head);
		add<button_exit_gp_s>(obj("button_exit_gp"));
		add<music_controller_s>(sound(obj("music_controller"), null));
		add<back_s>(obj("back"));
		add<fog_s>(obj("fog"));
		add<star_s>(obj("stars"));
		add<house_s>(obj("house"));
		add<tree_s>(obj("tree"));
		add<ground_s>(obj("ground"));
		add<depth_s>(obj("depth")).depth = 5;
		add<divider_s>(obj("divider")).speed = 2;
		add<ad_service>(obj("ad_controller"));
		add<play_service>(obj("plugin_controller"));
	}

	// head_base, the launched head, with the prefabs it spawns.
	static GameObject head_base() {
		var head = add<head_s>(sound(obj("head_base"), "bounce"));
		// The bonus lies outside the witch, ghost and skelet trees, so all their copies keep
		// pointing at this one template.
		var bonus = prefab(add<brain_bonus_s>(obj("brain_bonus")));
		var witch = add<witch_s>(obj("witch"));
		witch.bonus = bonus;
		head.witch = prefab(witch);
		var ghost = add<ghost_s>(obj("ghost"));
		ghost.bonus = bonus;
		head.ghost = prefab(ghost);
		var skelet = add<skelet_s>(obj("skelet"));
		skelet.bonus = bonus;
		head.skelet = prefab(skelet);
		var button = add<brain_exp_button_s>(sound(obj("brain_exp_button"), null));
		button.brain_exp_count = 3;
		button.exp = prefab(add<exp_s>(sound(obj("exp"), "exp")));
		head.brain_exp_button = prefab(button);
		head.button_submit = prefab(add<button_submit_s>(obj("button_submit")));
		head.button_rateme = prefab(add<button_rateme_s>(obj("button_rateme")));
		head.button_again = prefab(add<button_again_s>(obj("button_again")));
		head.button_menu = prefab(add<button_menu_s>(obj("button_menu")));
		return prefab(head);
	}

	// An object with a renderer, placed under its parent.
	static GameObject obj(string name, Transform parent = null, float x = 0, float y = 0) {
		var g = new GameObject(name);
		// Setting parent keeps the world position, so the parent goes first and the localPosition
		// written next stays relative to it.
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, 0);
		g.AddComponent<Renderer>();
		return g;
	}

	static GameObject text_mesh(Transform parent) {
		var g = obj("text_mesh", parent);
		g.AddComponent<TextMesh>();
		return g;
	}

	static GameObject sound(GameObject g, string clip_name) {
		g.AddComponent<AudioSource>().clip = clip_name == null ? null : new AudioClip(clip_name, 1);
		return g;
	}

	static GameObject prefab(Component c) {
		Engine.prefab(c.gameObject);
		return c.gameObject;
	}

	static T add<T>(GameObject g) where T : Component {
		// fill runs before the caller's assignments, so values set after add, such as speed, are
		// kept.
		return (T)fill(g.AddComponent(typeof(T)));
	}

	// Textures, clips and materials left unset get blank placeholders named after their fields.
	static Component fill(Component c) {
		// Only null public fields are filled, so field initialisers are kept; value-type fields
		// are never null.
		foreach (var field in c.GetType().GetFields().Where(f => f.GetValue(c) == null)) {
			if (field.FieldType == typeof(Texture2D)) field.SetValue(c, new Texture2D(field.Name));
			// A field named, for example, music gets a 30 s clip, 1500 frames at 0.02 s; others
			// get 1 s.
			if (field.FieldType == typeof(AudioClip)) field.SetValue(c, new AudioClip(field.Name, field.Name.StartsWith("mus") ? 30 : 1));
			if (field.FieldType == typeof(Material)) field.SetValue(c, new Material());
		}
		return c;
	}
}
