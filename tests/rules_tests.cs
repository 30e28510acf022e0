/*
 * Checks the rules behind the jobs at their edges, mostly inside a quiet scene1 loaded straight
 * from a fresh save. launch builds a head from gg's own prefab at a given place and speed, so the
 * result board, slot saving and boost rules can be hit at exact values without playing a run. Each
 * case table lists the values just inside and just outside a band, so moving a limit by one breaks
 * a case.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, where a fault would hide.
public class rules_tests : game_test {
	// scene1, quiet, before play starts.
	void scene1(params string[] saved) {
		// Given pairs go first and music 0 is appended, so no track sounds during a test.
		fresh(saved.Concat(new[] { "music", "0" }).ToArray());
		Engine.load("scene1");
		run("wait 1");
	}

	// The head as the zombie launches it, at that place and speed.
	static head_s launch(float x, float y, float speed) {
		var head = (GameObject)Object.Instantiate(get<gg_s>("gg").head_obj, new Vector3(x, y, 0), Quaternion.identity);
		// The speed is set by message, as the zombie sets it on its own head.
		head.SendMessage("set_speed", speed);
		return (head_s)head.GetComponent(typeof(head_s));
	}

	[Fact]
	public void result_rating_by_metres() {
		// Each pair sits on a band edge: 40, 100 and 600 m are the last values of their bands, and
		// one more metre moves to the next.
		foreach (var (x, status) in new[] { (140, "Epic Fail!"), (141, "Very Bad!"), (200, "Bad!"), (201, "Not Bad!"), (700, "Super Crazy Zombie!"), (701, "Unbelievable! O_O ") }) {
			scene1();
			// Speed 0 leaves the head at rest, so the board shows on the next step.
			launch(x, -0.5f, 0);
			run("wait 1");
			Assert.Contains(Engine.draws, d => d.name == "label \"\n" + status + "\n" + (x - 100) + " m\"");
		}
	}

	[Fact]
	public void distance_is_saved_in_the_first_empty_slot_and_nowhere_when_all_are_full() {
		scene1("head0", "150", "head2", "170");
		launch(333, -0.5f, 0);
		run("wait 1");
		// head1 is the first empty slot, so it takes 333, the rounded x; head3 stays empty.
		Assert.Equal(new[] { "150", "333", "170", "" }, Enumerable.Range(0, 4).Select(i => PlayerPrefs.GetString("head" + i)));

		scene1(Enumerable.Range(0, 100).SelectMany(i => new[] { "head" + i, "200" }).ToArray());
		launch(333, -0.5f, 0);
		run("wait 1");
		Assert.All(Enumerable.Range(0, 100), i => Assert.Equal("200", PlayerPrefs.GetString("head" + i)));
		// With head0 to head99 full, the distance is written nowhere, and head100 stays empty.
		Assert.Equal("", PlayerPrefs.GetString("head100"));
	}

	[Fact]
	public void boost_badge_and_gain_follow_the_height() {
		scene1();
		var head = launch(200, 5, 0.3f);
		run("wait 150");
		var button = get<brain_exp_button_s>("brain_exp_button(Clone)");
		// The gain rises 0.05 for each half unit lower the head is: at y -0.5 a speed of s becomes
		// 1.15·s and shows image_perfect.
		foreach (var (y, badge, gain) in new[] { (1f, "image_bad", 0f), (0.5f, "image_good", 0.05f), (0f, "image_good", 0.1f), (-0.5f, "image_perfect", 0.15f) }) {
			head.transform.position = new Vector3(250, y, 0);
			float before = head.speed;
			head.gameObject.SendMessage("speed_up");
			Assert.Equal(badge, button.curr_image.name);
			Assert.Equal(before * (1 + gain), head.speed, 5);
		}
	}

	[Fact]
	public void lean_rating_bands() {
		scene1();
		get<gui_s>("gui").start = 1;
		var gg = get<gg_s>("gg");
		// With gg disabled its update no longer rewrites curr_angle, so the lean set below is the
		// one rated.
		gg.enabled = false;
		run("wait 150");
		foreach (var (lean, image) in new[] { (0f, "image_perfect"), (-5f, "image_perfect"), (5.5f, "image_good"), (-60f, "image_good"), (60.5f, "image_bad"), (-110f, "image_bad") }) {
			gg.curr_angle = lean;
			run("wait 1");
			Assert.True(drawn(image), lean + " gives " + image);
		}
	}

	[Fact]
	public void lean_is_clamped_at_110_speed_floors_at_30_and_the_zombie_breaks_at_100() {
		start_play("music", "0");
		run("wait 101");
		var gg = get<gg_s>("gg");
		steer(200);
		Assert.True(gg.speed > 60);
		run("mouse 230 400");
		// A tilt held past the limit keeps curr_angle at ±110 for 30 steps in a row and throws up
		// dust.
		foreach (var (tilt, clamp) in new[] { ("tilt 50 -1", 110), ("tilt 50 1", -110) }) {
			run(tilt, "wait 3");
			for (int i = 0; i < 30; i++) {
				run("wait 1");
				Assert.Equal(clamp, gg.curr_angle);
			}
			Assert.NotNull(GameObject.Find("dust(Clone)"));
		}
		run("wait 20");
		Assert.Equal(30, gg.speed);

		// From x 99.92 gg survives one step and is gone after the second; its head leaves at the
		// floor speed's launch value, between 0.1 and 7% above.
		gg.transform.position = new Vector3(99.92f, gg.transform.position.y, 0);
		run("wait 1");
		Assert.NotNull(GameObject.Find("gg"));
		run("wait 1");
		Assert.Null(GameObject.Find("gg"));
		var head = get<head_s>("head_base(Clone)");
		Assert.InRange(head.speed, 0.1f, 0.1f * 1.07f);
	}

	[Fact]
	public void witch_ends_below_the_camera() {
		scene1();
		var camera = GameObject.Find("camera").transform;
		var witch = (GameObject)Object.Instantiate(((head_s)get<gg_s>("gg").head_obj.GetComponent(typeof(head_s))).witch, camera.position, Quaternion.identity);
		run("wait 599");
		// After 599 steps the witch is about 5 below the camera and ahead of it, and on step 600
		// it is removed.
		Assert.InRange(witch.transform.position.y, camera.position.y - 5.1f, camera.position.y - 4.9f);
		Assert.True(witch.transform.position.x > camera.position.x);
		run("wait 1");
		Assert.Null(GameObject.Find("witch(Clone)"));
	}
}
