// Stand-in for the AppLovin SDK: PreloadInterstitial loads one interstitial, and ShowInterstitial
// uses it up.
using System;

public static class AppLovin {
	static bool preloaded;

	public static void PreloadInterstitial () { preloaded = true; }

	public static void ShowInterstitial () {
		Console.WriteLine(preloaded ? "AppLovin interstitial shown" : "AppLovin interstitial not preloaded");
		preloaded = false;
	}
}
