// Stand-in for the Heyzap SDK: Fetch makes one interstitial available once the SDK is started, and
// Show uses it up.
using System;

namespace Heyzap {
	public static class HeyzapAds {
		internal static bool started;

		public static void Start (string publisherId, int options) { started = true; }
	}

	public static class HZInterstitialAd {
		static bool available;

		public static void Fetch () { available = HeyzapAds.started; }

		public static bool IsAvailable () { return available; }

		public static void Show () {
			Console.WriteLine(available ? "Heyzap interstitial shown" : "Heyzap interstitial not available");
			available = false;
		}
	}
}
