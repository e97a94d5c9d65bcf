// Stand-in for the Unity Ads SDK: a video is ready once Initialize was called.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool initialized;

		public static void Initialize (string gameId) { initialized = true; }

		public static bool IsReady () { return initialized; }

		public static void Show () { Console.WriteLine(initialized ? "Unity Ads video shown" : "Unity Ads video not ready"); }
	}
}
