/*
 * Opens a fixed external community web page when a UI event calls vk.
 */
using UnityEngine;
using UnityEngine.UI;

public class Links : MonoBehaviour {
    public void vk () {
        Application.OpenURL("https://vk.com/survivorcommunity");
    }
}
