/*
 * At start, when the language is English, writes English descriptions and names for six wearables,
 * so d and n need at least six entries. Index i here is armor i+1 in textUpdater's English list,
 * because this list starts at the armored suit.
 */
using UnityEngine;
using UnityEngine.UI;

public class wearTranslate : MonoBehaviour {
    public Text[] d;
    public Text[] n;
    private void Start()
    {
        if (arg.lang == "eng")
        {
            d[0].text = "[Transportable weight: 1]\n[Armor: 1]\n[Feature: none]";
            d[1].text = "[Transportable weight: 3]\n[Armor: 0]\n[Feature: none]";
            d[2].text = "[Transportable weight: 0]\n[Armor: 0]\n[Feature: You do not \nget radiation]";
            d[3].text = "[Transportable weight: 2]\n[Armor: 3]\n[Feature: none]";
            d[4].text = "[Transportable weight: 2]\n[Armor: 1]\n[Feature: Increases \nаgility]";
            d[5].text = "[Transportable weight: 7]\n[Armor: 5]\n[Feature: You are \na tank]";

            n[0].text = "Armored vault suit";
            n[1].text = "Jacket";
            n[2].text = "Chemical Suit";
            n[3].text = "Military uniform";
            n[4].text = "Hunting jacket";
            n[5].text = "Power armor T-59";
        }
    }
}
