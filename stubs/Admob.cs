// Stand-in for the AdMob plug-in: one interstitial and the native banners are kept in memory, and
// each ad shown (or missing) is printed.
using System;
using System.Collections.Generic;

namespace admob {
	public enum AdPosition { TOP_LEFT, TOP_RIGHT, BOTTOM_LEFT }

	public class AdSize {
		public static readonly AdSize Banner = new AdSize(320, 50);
		public int width, height;
		public AdSize (int width, int height) { this.width = width; this.height = height; }
		public override string ToString () { return width + "x" + height; }
	}

	public class Admob {
		static Admob instance;
		bool interstitialLoaded;
		List<string> nativeBanners = new List<string>();

		public static Admob Instance () { return instance ??= new Admob(); }

		public void initAdmob (string bannerId, string interstitialId) { Console.WriteLine("AdMob started"); }

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string instanceName) {
			Console.WriteLine($"AdMob banner {instanceName} {size} {position}");
		}

		/// <summary>
		/// Here the ad is ready at once. The plug-in loads it over the network, and it may never
		/// arrive.
		/// </summary>
		public void loadInterstitial () { interstitialLoaded = true; }

		public void showInterstitial () {
			Console.WriteLine(interstitialLoaded ? "AdMob interstitial shown" : "AdMob interstitial not loaded");
			interstitialLoaded = false;
		}

		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string adUnitId, string instanceName) {
			nativeBanners.Add(instanceName);
			Console.WriteLine($"AdMob native banner {instanceName} {size} {position}");
		}

		public void removeNativeBanner (string instanceName) {
			Console.WriteLine($"AdMob removed {nativeBanners.RemoveAll(n => n == instanceName)} native banners named {instanceName}");
		}
	}
}
