/*
 * Switches the tabbed panels. Each openN sets the header title, hides every panel through
 * closeAll, shows panel N, resets all tab button tints and dims the button for tab N. That
 * button's index is N minus one because tab 0 has no button. Every tab except 3 restores the main
 * view and hides the trader; tab 3 does the reverse.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneController : MonoBehaviour {

public AudioClip button;
public Text t;
public GameObject[] obj;
public GameObject[] but;

public GameObject main;
public GameObject trader;

int i;
string[] n = new string[] {"Журнал событий","PIP-BOY","Инвентарь","Торговать","Карта","Перки","Моё Поселение","Радио"};
string[] nENG = new string[] {"Event Log","PIP-BOY","Inventory","Trade","Map","Perks","My Settlement","Radio"};

void Start () {
texter(0);
}

/// <summary>
/// Hiding all panels also closes the shop's own panels and the message, and plays the click.
/// </summary>
void closeAll() {
i=0;
while (i<obj.Length) {
obj[i].SetActive(false);
i++;
}
playSound();
GetComponent<shopController>().closeAll();
GetComponent<messager>().offMessage();
}

void butAll() {
i=0;
while (i<but.Length) {
// Full alpha marks an inactive tab; the open tab's button is then set to alpha 70.
but[i].GetComponent<Image>().color = new Color32(162,255,255,255);
i++;
}
}

public void closeHero() {
main.SetActive(false);
}

public void offTrader() {
main.SetActive(true);
trader.SetActive(false);
}

public void open0() {
texter(0);
closeAll();
obj[0].SetActive(true);butAll(); offTrader();
}

public void open1() {
texter(1);
closeAll();
obj[1].SetActive(true);butAll();but[0].GetComponent<Image>().color = new Color32(162,255,255,70);offTrader();
}
public void open2() {
texter(2); 
closeAll();
obj[2].SetActive(true);butAll();but[1].GetComponent<Image>().color = new Color32(162,255,255,70);offTrader();
}
public void open3() {
texter(3);
closeAll();
// The trade tab is the only one that hides main and shows the trader.
obj[3].SetActive(true);butAll();but[2].GetComponent<Image>().color = new Color32(162,255,255,70);main.SetActive(false);trader.SetActive(true);
}
public void open4() {
texter(4);
closeAll();
obj[4].SetActive(true);butAll();but[3].GetComponent<Image>().color = new Color32(162,255,255,70);offTrader();
}
public void open5() {
texter(5);
closeAll();
obj[5].SetActive(true);butAll();but[4].GetComponent<Image>().color = new Color32(162,255,255,70);offTrader();
}
public void open6() {
texter(6);
closeAll();
obj[6].SetActive(true);butAll();but[5].GetComponent<Image>().color = new Color32(162,255,255,70);offTrader();
}
public void open7() {
texter(7);
closeAll();
obj[7].SetActive(true);butAll();but[6].GetComponent<Image>().color = new Color32(162,255,255,70);offTrader();
}






/// <summary>
/// x must be 0 to 7; a language other than rus or eng leaves the header unchanged.
/// </summary>
private int texter(int x) {
if (arg.lang == "rus")  t.text = n[x]; 
 if (arg.lang == "eng")  t.text = nENG[x]; 
return 0;
}
//кнопки
private void playSound() {
    GetComponent<AudioSource>().clip = button;
    GetComponent<AudioSource>().Play();
}

}
