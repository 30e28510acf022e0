using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's static state: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as a user does, through the start's commands, and reads what it shows.
public abstract class game_test {
	protected string output = "";

	// A first run: the saved values are the given ones, and the menu is loaded.
	protected void fresh(params string[] saved) {
		PlayerPrefs.DeleteAll();
		for (int i = 0; i < saved.Length; i += 2) PlayerPrefs.SetString(saved[i], saved[i + 1]);
		output = "";
		Program.start();
	}

	// Plays the commands; returns what they printed, kept in output too.
	protected string run(params string[] lines) {
		var printed = new StringWriter();
		var console = Console.Out;
		Console.SetOut(printed);
		try {
			foreach (var line in lines) Program.command(line);
		}
		finally {
			Console.SetOut(console);
		}
		output += printed;
		return printed.ToString();
	}

	// Plays frames until done holds, at most the given number.
	protected void until(Func<bool> done, int frames = 4000) {
		for (int played = 0; !done() && played < frames; played++) run("wait 1");
		Assert.True(done(), "not reached in " + frames + " frames");
	}

	protected static T get<T>(string name) where T : Component {
		return GameObject.Find(name)?.GetComponent(typeof(T)) as T;
	}

	protected static bool drawn(string name) {
		return Engine.draws.Any(d => d.name == name);
	}

	// From the menu into scene1, past the loading screen: play has started.
	protected void start_play(params string[] saved) {
		fresh(saved);
		run("wait 12", "click 800 220", "wait 15", "click 845 375");
		Assert.Equal(1, get<gui_s>("gui").start);
	}

	// Holds the lever against the zombie's lean, as a player does, until it breaks or for the frames given.
	protected void steer(int frames = int.MaxValue) {
		for (gg_s gg; frames-- > 0 && (gg = get<gg_s>("gg")) != null;) run($"mouse {Math.Clamp(230 + 10 * gg.curr_angle, 100, 360)} 400", "wait 1");
	}

	// A whole throw, played as it comes, until the head is at rest.
	protected head_s thrown(params string[] saved) {
		start_play(saved);
		until(() => get<head_s>("head_base(Clone)")?.speed == 0 && GameObject.Find("button_submit(Clone)") != null);
		return get<head_s>("head_base(Clone)");
	}
}
