/*
 * Shows one of three gameplay hints, chosen once at start. It rewrites the hint each fixed update
 * in the language from arg.i.langSave, so a language switch shows the same hint translated.
 */
using UnityEngine;
using UnityEngine.UI;

public class help : MonoBehaviour {
    int m;
    string[] helpRus = { "ПОМОЩЬ: Показатели голода и жажды влияют на скорость выжившего.", "ПОМОЩЬ: Оружие не работает без патронов.", "ПОМОЩЬ: Ловкость влияет на эффективность взлома."};
    string[] helpEng = { "HELP: The indicators of hunger and thirst affect the speed of the survivor.", "HELP: The weapon does not work without ammo.", "HELP: Agility affects the effectiveness of hacking." };
	void Start () {
        // The int Random.Range excludes its max, so m is 0, 1 or 2, matching both three-element
        // arrays.
        m = r(0, 3);
    }
	void FixedUpdate () {
        if (arg.i.langSave == "rus")
        {
            GetComponent<Text>().text = helpRus[m];
        }
        if (arg.i.langSave == "eng")
        {
            GetComponent<Text>().text = helpEng[m];
        }
    }
    private int r(int a, int b)
    {
        return Random.Range(a, b);
    }
}
