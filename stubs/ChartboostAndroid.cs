// Stand-in for the Chartboost ads plug-in: no ad network here, so an ad is a printed line. A cached
// interstitial is shown once.
using UnityEngine;

public static class ChartboostAndroid {
	static bool started, cached;
	public static void init(string appId, string appSignature, bool active) {
		started = true;
		Debug.Log("ad: started");
	}
	public static void cacheInterstitial(string location) {
		cached = started;
	}
	public static void showInterstitial(string location) {
		if (!cached) return;
		cached = false;
		Debug.Log("ad: interstitial shown");
	}
}
