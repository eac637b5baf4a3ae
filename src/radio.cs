/*
 * Toggles a radio track by changing its volume. The static r tells mainSound whether to mute the
 * music. Start always forces the radio off, and English mode hides the vk object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class radio : MonoBehaviour {

	public Text t;
	public AudioSource r1;
	public GameObject wave;
	public static string r;

	public GameObject vk;

	void Start () {
		r1.volume = 0f;
		r = "off";
		if (arg.lang == "eng") {
			vk.SetActive(false);
		}
	}
	public void onRadio () {
		r1.volume = 1.0f;
		wave.SetActive(true);
		t.text = "ON";
		r = "on";
	}
	public void offRadio () {
		r1.volume = 0f;
		wave.SetActive(false);
		t.text = "OFF";
		r = "off";
	}
}
