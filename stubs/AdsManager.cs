// Stand-in of the game's ad service (Heyzap and AdMob): shows nothing, prints what it would show.
using System;

public static class AdsManager {

	private static bool banner;

	public static void ShowHeyzapInterstitial () {
		Console.WriteLine ("ad: Heyzap interstitial");
	}

	public static void ShowAdmobInterstitial () {
		Console.WriteLine ("ad: AdMob interstitial");
	}

	public static void ShowBanner () {
		Banner (true);
	}

	public static void HideBanner () {
		Banner (false);
	}

	private static void Banner (bool shown) {
		if (banner != shown) {
			Console.WriteLine (shown ? "ad: banner shown" : "ad: banner hidden");
		}
		banner = shown;
	}
}
