/*
 * Language-selection screen. Start caches the "start" preference and shows the screen resolution.
 * Each language button stores its choice in arg's static language and in the hero save. It then
 * loads Main when the cached value equals the marker string, and StartScene otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingScript : MonoBehaviour {

	public Text res;
	string start = string.Empty;
	
	void Start () {
		start = PlayerPrefs.GetString("start");
		res.text = Screen.currentResolution.width +"x"+ Screen.currentResolution.height;
	}
	
	public void rus () {
		arg.lang = "rus";
		arg.i.langSave = "rus";
		if (start == "Уже играл") {
			SceneManager.LoadScene("Main");
		}
		if (start != "Уже играл") {
			SceneManager.LoadScene("StartScene");
		}
	}
	public void eng () {
		arg.lang = "eng";
		arg.i.langSave = "eng";
		if (start == "Уже играл") {
			SceneManager.LoadScene("Main");
		}
		if (start != "Уже играл") {
			SceneManager.LoadScene("StartScene");
		}
	}

	void Sec() {
		if (start == "Уже играл") {
			SceneManager.LoadScene("Main");
		}
		if (start != "Уже играл") {
			SceneManager.LoadScene("StartScene");
		}
	}
}
