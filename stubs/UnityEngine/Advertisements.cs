// A stand-in for Unity's ad service: supported, ready once initialized, and an ad shown is said in
// one line on standard output. An ad is watched to its end unless result says otherwise.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		static bool initialized;

		// How each shown ad ends.
		public static ShowResult result = ShowResult.Finished;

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

		public static void Show(string placementId, ShowOptions options) {
			Console.WriteLine("shows an ad: " + placementId);
			options.resultCallback(result);
		}
	}
}
