// A stand-in for the play service (sign-in and leaderboards), which is not rebuilt: the component on
// "plugin_controller" that connects at once and keeps a leaderboard for the run, printing what it does.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class play_service : MonoBehaviour {
	static readonly List<float> leaderboard = new List<float>();

	void plugin_connect() {
		print("play service: connected");
	}

	void ConnectToPlaySertivce() {
		plugin_connect();
		gameObject.SendMessage("PlayerConnectd");
	}

	void submit(float score) {
		leaderboard.Add(score);
		print("play service: submitted " + score);
	}

	void show_leaderboard() {
		print("play service: leaderboard");
		int place = 1;
		foreach (var score in leaderboard.OrderByDescending(s => s)) print(place++ + ". " + score);
	}
}
