// Stand-in for the StartApp SDK: loadAd loads one ad once init was called, and showAd uses it up.
using System;

namespace StartApp {
	public static class StartAppWrapper {
		static bool started, loaded;

		public static void init () { started = true; }

		public static void loadAd () { loaded = started; }

		public static void showAd () {
			Console.WriteLine(loaded ? "StartApp ad shown" : "StartApp ad not loaded");
			loaded = false;
		}
	}
}
