/*
 * At start, replaces this object's Text with e when the language is English.
 */
using UnityEngine;
using UnityEngine.UI;

public class objTranslate : MonoBehaviour {
    public string e;
	void Start () {
        if (arg.lang == "eng")
        {
            GetComponent<Text>().text = "" + e;
        }
    }
}
