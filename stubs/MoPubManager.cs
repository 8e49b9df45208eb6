// Stand-in for the MoPub ads plug-in: no ad is shown; each call prints what it was asked, and a
// rewarded video, once loaded, plays through at once and hands its reward to the level screen.
using UnityEngine;

public static class MoPubManager {
	public static string interstitial_MM = "interstitial-MM";
	public static string interstitial_GO = "interstitial-GO";
	static string banner = "banner";
	static string rewardedVideo = "rewarded-video";
	static bool videoReady;

	public static void CreateBanner () {
		Print ("CreateBanner", banner);
	}

	public static void ShowBanner () {
		Print ("ShowBanner", banner);
	}

	public static void HideBanner () {
		Print ("HideBanner", banner);
	}

	public static void Load_Interstitial (string adUnit) {
		Print ("Load_Interstitial", adUnit);
	}

	public static void Show_Interstitial (string adUnit) {
		Print ("Show_Interstitial", adUnit);
	}

	public static void Load_RewardedVideo () {
		Print ("Load_RewardedVideo", rewardedVideo);
		videoReady = true;
		LevelScript.isloaded = true;
	}

	public static void Show_RewardedVideo () {
		Print ("Show_RewardedVideo", rewardedVideo + (videoReady ? "" : ": no video ready"));
		LevelScript level = Object.FindObjectOfType<LevelScript> ();
		if (videoReady && level != null) {
			videoReady = false;
			level.Rewardaftervideocomplete ();
		}
	}

	static void Print (string call, string adUnit) {
		System.Console.WriteLine ("MoPub " + call + " " + adUnit);
	}
}
