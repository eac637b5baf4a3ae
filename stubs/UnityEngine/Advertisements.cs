// A stand-in for Unity's ad service: supported, ready once initialized, and an ad shown is said in
// one line on standard output.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		static bool initialized;

		public static bool isSupported => true;

		public static void Initialize(string gameId) {
			initialized = true;
		}

		public static bool IsReady() {
			return initialized;
		}

		public static bool IsReady(string placementId) {
			return initialized;
		}

		public static void Show() {
			Console.WriteLine("shows an ad");
		}

		public static void Show(string placementId) {
			Console.WriteLine("shows an ad: " + placementId);
		}
	}
}
