/*
 * Plays one-shot effects for the shops and other scripts. Each method loads one clip into the
 * AudioSource on the same GameObject and plays it, so a new call cuts off any sound still playing
 * from this source.
 */
using UnityEngine;
using UnityEngine.UI;

public class sounds : MonoBehaviour {
	public AudioClip b;
	public AudioClip n;
	public AudioClip k;

	public AudioClip cin;
	public AudioClip bul;
	public void buy(){
		gameObject.GetComponent<AudioSource>().clip=b;
		gameObject.GetComponent<AudioSource>().Play();
	}
	public void noMoney(){
		gameObject.GetComponent<AudioSource>().clip=n;
		gameObject.GetComponent<AudioSource>().Play();
	}
	public void knock(){
		gameObject.GetComponent<AudioSource>().clip=k;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void cink(){
		gameObject.GetComponent<AudioSource>().clip=cin;
		gameObject.GetComponent<AudioSource>().Play();
	}
	public void bulk(){
		gameObject.GetComponent<AudioSource>().clip=bul;
		gameObject.GetComponent<AudioSource>().Play();
	}
}
