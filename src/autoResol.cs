/*
 * At start, for exactly 1440x2960 or 1080x2160 screens, makes this object's CanvasScaler match
 * width fully. Other resolutions keep the configured value.
 */
using UnityEngine;
using UnityEngine.UI;
public class autoResol : MonoBehaviour {
   void Start () {
        if (Screen.currentResolution.width == 1440 && Screen.currentResolution.height == 2960)
        {
            GetComponent<CanvasScaler>().matchWidthOrHeight = 0f;
        }

        if (Screen.currentResolution.width == 1080 && Screen.currentResolution.height == 2160)
        {
            GetComponent<CanvasScaler>().matchWidthOrHeight = 0f;
        }
    }
}
