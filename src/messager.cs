/*
 * Shows a notice by setting its text and toggling it off then on, so its components re-run their
 * enable logic even if it is already showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class messager : MonoBehaviour {
    public GameObject m;
    public Text message;

    public void mf(string s)
    {
        message.text = s;
        m.SetActive(false);
        m.SetActive(true);
        print("месседжер");
    }
    public void offMessage () {
        m.SetActive(false);
    }
}
