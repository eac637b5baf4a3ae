/*
 * Keeps the background music alive across scene loads. It mutes the music while radio reports "on"
 * and sets volume 0.7 when it reports "off".
 */
using UnityEngine;

public class mainSound : MonoBehaviour {

	public AudioSource mSound;

	public void Awake ()
    {
        DontDestroyOnLoad(transform.gameObject);
	}
	void FixedUpdate () {
		if (radio.r == "on") {
			mSound.volume = 0.0f;
		}
		if (radio.r == "off") {
			mSound.volume = 0.7f;
		}
	}
}
