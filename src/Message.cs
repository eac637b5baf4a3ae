/*
 * Shows a modal message: messager sets the text, shows the panel, hides the hero and plays the
 * bulk sound, and okey swaps the two back.
 */
using UnityEngine;
using UnityEngine.UI;

public class Message : MonoBehaviour {
    public GameObject messagePanel;
    public Text messageText;
    public GameObject hero;

    public void messager(string s)
    {
        messageText.text = s;
        messagePanel.SetActive(true);
        hero.SetActive(false);
        GetComponent<sounds>().bulk();
    }
    public void okey()
    {
        messagePanel.SetActive(false);
        hero.SetActive(true);
    }
}
