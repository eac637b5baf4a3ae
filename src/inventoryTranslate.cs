/*
 * At start, when the language is English, overwrites inventory effect descriptions and weapon
 * names with English text. Otherwise the scene's text is kept, and n0, n1 and t0 are not written
 * here.
 */
using UnityEngine;
using UnityEngine.UI;

public class inventoryTranslate : MonoBehaviour {
    public Text[] n0;
    public Text[] n1;
    public Text[] t0;
    public Text[] t1;
    public Text[] gunN;
    void Start () {
        if (arg.lang == "eng")
        {
            t1[0].text = "[Hunger: +15; Health: +8;Thirst: -5]";
            t1[1].text = "[Hunger: +10; Rads: +5]";
            t1[2].text = "[Thirst: +15; Health +5; Rads: -5]";
            t1[3].text = "[Restore health, but increases hunger] ***Efficiency depends on the intellect***";
            t1[4].text = "[MAX HP: +2; Hunger: +5; Thirst: +5; Rads: +5]";
            t1[5].text = "[Makes you more experienced]";

            // The order matches textUpdater's English gun list shifted by one, because that list
            // has a shotgun at index 0. gunN needs at least twelve entries and t1 at least six.
            gunN[0].text = "AK-77" ;
            gunN[1].text = "M17";
            gunN[2].text = "Vector QM";
            gunN[3].text = "AK-77 UP";
            gunN[4].text = "Laser rifle";
            gunN[5].text = "Laser musket";
            gunN[6].text = "Minigun";
            gunN[7].text = "Gauss Rifle";
            gunN[8].text = "Cryolator";
            gunN[9].text = "Smart Rifle";
            gunN[10].text = "Flamethrower";
            gunN[11].text = "Plasma rifle";
        }
    }
}
