// A stand-in for the ad service, which is not rebuilt: the component on "ad_controller" that shows
// the banner, printing what it does.
using UnityEngine;

public class ad_service : MonoBehaviour {
	void ShowBanner() {
		print("ad service: banner shown");
	}
}
