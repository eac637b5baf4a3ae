// A stand-in for Unity's scene manager: it takes the request, and player/ loads the scene at the
// start of the next frame.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		internal static string requested;

		public static void LoadScene(string sceneName) {
			requested = sceneName;
		}
	}
}
