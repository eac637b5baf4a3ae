/*
 * Plays the assigned level-up clip through this object's AudioSource when lvlup is called.
 */
using UnityEngine;

public class levelUP : MonoBehaviour {
    public AudioClip lvlUP;

    public void lvlup()
    {
        GetComponent<AudioSource>().clip = lvlUP;
        GetComponent<AudioSource>().Play();
    }
}
