/*
 * Drives the game through the shared test base, one fact per player-facing job. Each test starts
 * from fresh (saved prefs given as key/value pairs in turn), start_play or thrown, feeds run a
 * script of waits, clicks, touches, keys and messages, then checks the printed text run returns,
 * the Engine draw and object lists, PlayerPrefs and component fields. The wait counts asserted
 * here pin the game's timing, and each button is pressed at the same screen point in every test
 * that uses it, so moving a button or changing a delay means updating all tests that rely on it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of ../shared/JOBS.md, played as a user plays it.
public class jobs_tests : game_test {
	[Fact]
	public void menu_screen_is_drawn() {
		fresh();
		run("wait 1");
		// The default music choice is on, so the sound button shows image_on; the menu draws four
		// button_image buttons on a 1000 by 500 back.
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Contains(Engine.draws, d => d.name == "back" && d.rect.width == 1000 && d.rect.height == 500);
		Assert.Contains(Engine.draws, d => d.name.StartsWith("label \"Music By:"));
		Assert.Equal(4, Engine.draws.Count(d => d.name == "button_image"));
		Assert.True(drawn("image_on"));
	}

	[Fact]
	public void play_stops_the_music_and_loads_scene1() {
		fresh();
		// The click at 800 220 is the menu's play button throughout these tests.
		var printed = run("wait 12", "click 800 220");
		Assert.Contains("stop mus1", printed);
		Assert.True(drawn("loading_text"));
		Assert.NotNull(GameObject.Find("gui"));
		// The menu's sound button is gone once scene1 has loaded.
		Assert.Null(GameObject.Find("button_sound"));
	}

	[Fact]
	public void sound_button_saves_its_choice_and_scene1_follows_it() {
		fresh();
		Assert.Contains("play mus1", run("wait 11"));
		// The choice is kept as the string "1" or "0" under "music", and each click at 70 50 flips
		// both the sound and the saved value.
		Assert.Equal("1", PlayerPrefs.GetString("music"));
		Assert.Contains("stop mus1", run("click 70 50"));
		Assert.Equal("0", PlayerPrefs.GetString("music"));
		Assert.Contains("play mus1", run("click 70 50"));
		Assert.Equal("1", PlayerPrefs.GetString("music"));

		fresh("music", "0");
		Assert.DoesNotContain("play", run("wait 1"));
		Assert.True(drawn("image_off"));
		// 845 375 is the pulsing play button; after it is tapped, 300 more steps still start no
		// track when music is off.
		run("wait 11", "click 800 220", "wait 15", "click 845 375");
		Assert.DoesNotContain("play", run("wait 300"));
	}

	[Fact]
	public void reset_wipes_all_but_the_music_choice() {
		fresh("music", "0", "head0", "150");
		// 800 330 is the reset button; it clears head0 but the "music" key survives.
		run("wait 6", "click 800 330");
		Assert.Equal("", PlayerPrefs.GetString("head0"));
		Assert.Equal("0", PlayerPrefs.GetString("music"));
		run("wait 5", "click 800 220", "wait 1");
		// With the slot wiped, scene1 places no marker for an old head.
		Assert.Null(GameObject.Find("old_head(Clone)"));
	}

	[Fact]
	public void exit_quits() {
		fresh();
		Assert.Contains("quit", run("wait 6", "click 800 450"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void other_game_opens_its_page() {
		fresh();
		// 95 420 opens the store page of another game.
		Assert.Contains("open URL market://details?id=com.example.shiningcubes", run("wait 6", "click 95 420"));
	}

	[Fact]
	public void loading_screen_then_the_pulsing_button_starts_play() {
		fresh();
		run("wait 12", "click 800 220", "wait 1");
		Assert.True(drawn("loading_text"));
		// start stays 0 until the pulsing button is tapped, 11 steps after scene1 loads it
		// appears, and tapping it sets start to 1 and removes it.
		Assert.Equal(0, get<gui_s>("gui").start);
		run("wait 10");
		Assert.NotNull(GameObject.Find("preloader_play(Clone)"));
		run("wait 5", "click 845 375", "wait 1");
		Assert.Equal(1, get<gui_s>("gui").start);
		Assert.Null(GameObject.Find("preloader_play(Clone)"));
	}

	[Fact]
	public void countdown_beeps_and_goes() {
		start_play();
		foreach (var image in new[] { "image3", "image2", "image1" }) {
			// Each 25 steps shows the next number with a beep, then go with sound2; start_text
			// lives 39 more steps and is gone on the 40th.
			Assert.Contains("play beep", run("wait 25"));
			Assert.True(drawn(image));
		}
		Assert.Contains("play sound2", run("wait 25"));
		Assert.True(drawn("image_go"));
		run("wait 39");
		Assert.NotNull(GameObject.Find("start_text"));
		run("wait 1");
		Assert.Null(GameObject.Find("start_text"));
	}

	[Fact]
	public void signs_and_saved_heads_mark_the_track() {
		fresh("music", "0", "head0", "250", "head3", "400.4");
		run("wait 5", "click 800 220", "wait 1");
		var signs = Engine.objects.Where(g => g.name == "zombie_sign(Clone)").ToList();
		// Signs stand every 25 m: the first is at x 125 labelled 25, and 44 steps of 25 bring the
		// last to 1125.
		Assert.Equal(45, signs.Count);
		Assert.Equal(125, signs[0].transform.position.x);
		Assert.Equal("25", text(signs[0]));
		Assert.Equal("1125", text(signs[44]));
		var heads = Engine.objects.Where(g => g.name == "old_head(Clone)").Select(text).ToList();
		// Saved slot i shows as "Head №: i+1" at the saved value less 100, rounded: head3 holding
		// 400.4 gives 300 m.
		Assert.Equal(new[] { "Head №: 1\n150 m", "Head №: 4\n300 m" }, heads);
	}

	static string text(GameObject g) {
		// Reads the text of the first child's TextMesh, which is where signs and head markers keep
		// their labels.
		return ((TextMesh)g.transform.children[0].gameObject.GetComponent(typeof(TextMesh))).text;
	}

	[Fact]
	public void the_run_leans_is_steered_and_breaks_at_100() {
		start_play();
		run("wait 101", "mouse 364 400", "wait 100");
		var gg = get<gg_s>("gg");
		// Holding the mouse at 364 400 sets the lever to 67 and leans the zombie negative; the
		// camera trails gg's x by 1.
		Assert.Equal(67, get<gui_s>("gui").lever_angle);
		Assert.True(gg.curr_angle < 0);
		Assert.True(System.Math.Abs(gg.transform.position.x - 1 - GameObject.Find("camera").transform.position.x) < 0.1);
		// A quaternion y of magnitude 1 means eye1 has turned 180° about y.
		Assert.Equal(1, System.Math.Abs(GameObject.Find("eye1").transform.rotation.y), 3);
		Assert.True(drawn("lever"));
		// Moving the mouse to 230 400 makes the zombie fall far enough to break.
		run("mouse 230 400");
		until(() => GameObject.Find("gg") == null);
		Assert.Contains("play bones", output);
		Assert.True(get<head_s>("head_base(Clone)").speed > 0);
		Assert.Null(GameObject.Find("info_text"));
		foreach (var part in new[] { "part_arm(Clone)", "part_legs(Clone)", "part_body(Clone)" }) Assert.NotNull(GameObject.Find(part));
		var body = GameObject.Find("part_body(Clone)").transform;
		var turned = body.rotation;
		run("wait 1");
		// The loose body keeps spinning, and after 100 more steps it is removed.
		Assert.NotEqual(turned, body.rotation);
		Assert.False(drawn("lever") || drawn("back_lever"));
		run("wait 100");
		Assert.Null(GameObject.Find("part_body(Clone)"));
	}

	[Fact]
	public void lean_rating_shows_from_step_150() {
		start_play();
		run("wait 150");
		var alpha = get<info_text_s>("info_text").alpha;
		run("wait 1");
		float lean = System.Math.Abs(get<gg_s>("gg").curr_angle);
		// Same bands as the rules test: absolute lean up to 5 is perfect, up to 60 good, above
		// that bad.
		Assert.True(drawn(lean <= 5 ? "image_perfect" : lean <= 60 ? "image_good" : "image_bad"));
		Assert.NotEqual(alpha, get<info_text_s>("info_text").alpha);
	}

	[Fact]
	public void the_head_flies_meets_the_creatures_and_the_board_shows_the_result() {
		start_play();
		steer();
		var head = get<head_s>("head_base(Clone)");
		var camera = GameObject.Find("camera").transform;
		float previous_x = head.transform.position.x;
		// Steps one frame at a time until the head stops, so each creature's spawn can be checked
		// on the exact step it happens.
		while (head.speed > 0) {
			run("wait 1");
			float x = head.transform.position.x;
			// A creature must appear on the step the head crosses its x (150, 300, 450) and must
			// not exist while the head is still at or before it.
			foreach (var (name, at) in new[] { ("witch(Clone)", 150f), ("ghost(Clone)", 300f), ("skelet(Clone)", 450f) })
				if (previous_x <= at && x > at) Assert.NotNull(GameObject.Find(name));
				else if (x <= at) Assert.Null(GameObject.Find(name));
			previous_x = x;
		}
		Assert.True(head.transform.position.x > 300);
		Assert.True(System.Math.Abs(camera.position.x - head.transform.position.x) < 1);
		Assert.Contains("ad service: banner shown", output);
		run("wait 1");
		// The board gives rounded x less 100: a head stopping at 412.6 reads 313 m, and head0
		// saves 413.
		float metres = Mathf.Round(head.transform.position.x) - 100;
		Assert.Contains(Engine.draws, d => d.name.EndsWith("!\n" + metres + " m\""));
		Assert.Null(GameObject.Find("brain_exp_button(Clone)"));
		foreach (var button in new[] { "button_submit", "button_rateme", "button_again", "button_menu" }) Assert.NotNull(GameObject.Find(button + "(Clone)"));
		Assert.Equal((metres + 100).ToString(), PlayerPrefs.GetString("head0"));
	}

	[Fact]
	public void boost_spends_one_brain_and_rates_the_height() {
		start_play();
		until(() => GameObject.Find("brain_exp_button(Clone)") != null);
		run("wait 5");
		// The boost button starts with three brains, shown as label "3".
		Assert.Contains(Engine.draws, d => d.name == "label \"3\"");
		var head = get<head_s>("head_base(Clone)");
		float before = head.speed;
		var printed = run("click 830 400");
		var button = get<brain_exp_button_s>("brain_exp_button(Clone)");
		Assert.Equal(2, button.brain_exp_count);
		Assert.Contains("play exp", printed);
		Assert.Same(head.transform, GameObject.Find("exp(Clone)").transform.parent);
		// image_bad is shown exactly when the boost added nothing, so speed fell by at least
		// 0.00045 in that step, with 1e-6 of slack for float rounding.
		Assert.Equal(button.curr_image.name == "image_bad", head.speed <= before - 0.00045f + 1e-6f);
		Assert.True(drawn(button.curr_image.name));
		Assert.Contains(Engine.draws, d => d.name == "label \"2\"");
	}

	[Fact]
	public void tapped_creatures_tumble_off_and_may_leave_a_bonus() {
		start_play();
		steer();
		until(() => GameObject.Find("ghost(Clone)") != null);
		Assert.NotNull(GameObject.Find("witch(Clone)"));
		var button = get<brain_exp_button_s>("brain_exp_button(Clone)");
		int count = button.brain_exp_count;
		var printed = run("tap witch(Clone)", "tap ghost(Clone)");
		int bonuses = Engine.objects.Count(g => g.name == "brain_bonus(Clone)");
		// Each bonus left by a tapped creature adds one brain, and a laugh plays only when at
		// least one bonus appeared.
		Assert.Equal(count + bonuses, button.brain_exp_count);
		Assert.Equal(bonuses > 0, printed.Contains("play sound_laugh"));
		run("wait 60");
		Assert.Null(GameObject.Find("witch(Clone)"));
		Assert.Null(GameObject.Find("ghost(Clone)"));
		// A bonus comes three times in ten: a player tapping on gets one.
		for (int tries = 0; tries < 60 && GameObject.Find("brain_bonus(Clone)") == null; tries++) {
			// Spawns a skelet from the head's prefab, lets it live one step, then taps it by
			// sending OnMouseDown, for up to 60 tries.
			var skelet = (GameObject)Object.Instantiate(get<head_s>("head_base(Clone)").skelet, new Vector3(0, 0.6f, 0), Quaternion.identity);
			run("wait 1");
			skelet.SendMessage("OnMouseDown");
		}
		Assert.NotNull(GameObject.Find("brain_bonus(Clone)"));
		Assert.True(button.brain_exp_count > count + bonuses);
	}

	[Fact]
	public void submit_sends_the_distance_to_the_play_service() {
		var head = thrown();
		// 750 260 is the submit button; it connects, submits the same metres the board shows, then
		// opens the leaderboard.
		var printed = run("touch 750 260");
		Assert.Contains("play service: connected", printed);
		Assert.Contains("play service: submitted " + (Mathf.Round(head.transform.position.x) - 100), printed);
		Assert.Contains("play service: leaderboard", printed);
		run("wait 1");
		Assert.True(drawn("leaderboard_text"));
	}

	[Fact]
	public void rate_opens_the_game_page() {
		thrown();
		// 750 430 is the rate button; it opens this game's page, not the other game's.
		var printed = run("wait 20", "click 750 430");
		Assert.Contains("open URL market://details?id=", printed);
		Assert.DoesNotContain("shiningcubes", printed);
	}

	[Fact]
	public void again_reloads_scene1_with_the_new_marker() {
		var head = thrown();
		float metres = Mathf.Round(head.transform.position.x) - 100;
		// 585 430 is again: the reloaded scene has no head, and the distance just saved shows as
		// marker 1.
		run("wait 20", "click 585 430", "wait 1");
		Assert.Null(GameObject.Find("head_base(Clone)"));
		Assert.Equal("Head №: 1\n" + metres + " m", text(GameObject.Find("old_head(Clone)")));
	}

	[Fact]
	public void menu_buttons_go_back_to_the_menu() {
		start_play();
		run("wait 20", "click 70 60");
		Assert.NotNull(GameObject.Find("button_play"));

		fresh();
		run("wait 12", "click 800 220", "wait 20", "click 70 60");
		// While the pulsing button is still untapped, the click at 70 60 stays in scene1; once
		// play has started it returns to the menu, as 925 430 does on the result board.
		Assert.Null(GameObject.Find("button_play"));
		thrown();
		run("wait 20", "click 925 430");
		Assert.NotNull(GameObject.Find("button_play"));
	}

	[Fact]
	public void music_plays_a_new_track_when_one_ends() {
		fresh("music", "1");
		run("wait 5", "click 800 220");
		string first = run("wait 1");
		// A track from mus1 to mus3 starts on the first step of scene1; none starts in the next
		// 1490 steps, and a new one starts within the 20 after.
		Assert.Matches("play mus[123]", first);
		Assert.DoesNotMatch("play mus", run("wait 1490"));
		Assert.Matches("play mus[123]", run("wait 20"));

		fresh("music", "0");
		run("wait 5", "click 800 220");
		Assert.DoesNotContain("play", run("wait 1600"));
	}

	[Fact]
	public void scenery_sets_its_queues_scrolls_and_spins() {
		fresh("music", "0");
		run("wait 5", "click 800 220", "wait 10");
		foreach (var (name, queue) in new[] { ("back", 1), ("fog", 0), ("stars", 0), ("house", 2), ("tree", 3), ("ground", 4), ("depth", 5) })
			Assert.Equal(queue, GameObject.Find(name).renderer.material.renderQueue);
		Assert.Equal(0.006f, GameObject.Find("fog").renderer.material.mainTextureOffset.x, 5);
		// A quaternion y of sin 10° means divider has turned 20° about y by this step.
		Assert.Equal(System.Math.Sin(10 * 2 * System.Math.PI / 360), GameObject.Find("divider").transform.rotation.y, 4);
	}

	[Fact]
	public void pause_hides_the_buttons_and_play_brings_them_back() {
		fresh();
		run("wait 11", "send button_sound pause", "click 70 50");
		Assert.False(drawn("image_on") || drawn("image_off"));
		// While paused the sound button hides its image and ignores clicks, so the choice stays
		// "1"; after play the same click flips it off.
		Assert.Equal("1", PlayerPrefs.GetString("music"));
		run("send button_sound play", "click 70 50");
		Assert.True(drawn("image_off"));

		thrown();
		var printed = run("send button_submit(Clone) pause", "touch 750 260");
		// A paused submit button hides its image and sends nothing; play restores both.
		Assert.DoesNotContain("submitted", printed);
		Assert.False(drawn("image"));
		Assert.Contains("submitted", run("send button_submit(Clone) play", "touch 750 260"));
		Assert.True(drawn("image"));
	}

	[Fact]
	public void base_button_moves_resizes_prints_and_presses() {
		fresh();
		run("add base_button", "wait 5");
		var button = get<base_button>("base_button");
		// A new base_button starts at 400, 219; arrow keys move it and LeftShift with an arrow
		// resizes it.
		Assert.Equal((400f, 219f), (button.x, button.y));
		run("key right 10", "key LeftShift+down 50", "key LeftShift+right 100");
		Assert.Contains(Engine.draws, d => d.name == "button_image" && System.Math.Abs(d.rect.x - 20) < 0.1 && System.Math.Abs(d.rect.width - 200) < 0.1 && System.Math.Abs(d.rect.height - 50) < 0.1);
		// Space prints the button's position as a share of Screen.width, and a click on it prints
		// its pressed mark.
		Assert.Contains("x=Screen.width*0.02", run("key space"));
		Assert.Contains("!!!!!!!!!!!!!!!!!!", run("click 500 250"));
	}

	[Fact]
	public void play_service_connects_from_the_example_button() {
		fresh("music", "0");
		run("wait 5", "click 800 220", "add JSUseExample plugin_controller", "wait 1");
		// 110 105 is the example's connect button; the service answers with a player connected
		// event.
		var printed = run("click 110 105");
		Assert.Contains("play service: connected", printed);
		Assert.Contains("Player Connected Event received", printed);
	}
}
