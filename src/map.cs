/*
 * Travel map. Start labels the current location in the chosen language and highlights its button.
 * Each changeN button checks a minimum level and that the hero is somewhere else, then opens the
 * yes/no dialog and remembers the target in a. changeLocation moves the hero only when hunger and
 * thirst are both exactly 100: it stores a in arg.i.loc, refreshes this screen, costs hunger and
 * thirst, and tells locationController to switch scenery. The level gates are 1, 2, 3, 4, 6, 8 and
 * 10 for locations 0 to 6.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class map : MonoBehaviour {

	public GameObject mapRUS;
	public Text locationText1, o, y, n;

	public GameObject yesno;
	public Text yesnoText;

	public GameObject[] objects;

	public int a;

	int i;

	/// <summary>
	/// The index matches arg.i.loc and the order of the objects array, so both name lists must keep
	/// the same seven entries in the same order.
	/// </summary>
	string[] locArray = new string[] {"Развалины", "Торговый центр", "Завод", "Музей", "Аэропорт", "Военный городок", "Лес"};
	string[] locArrayENG = new string[] {"Ruin", "Shopping center", "Factory", "Museum", "Airport", "Military base", "Forest"};
	void Start () {
		// If lang is neither value, the label keeps whatever text it already had.
		if (arg.lang == "rus")
			locationText1.text = locArray[arg.i.loc];
		if (arg.lang == "eng")
			locationText1.text = locArrayENG[arg.i.loc];
		// Every button is reset to full opacity first, so only the current one stays highlighted
		// at alpha 120/255.
		i = 0;
		while (i < objects.Length) {
			objects[i].GetComponent<Image>().color = new Color(162 / 255.0f, 1, 1, 1);
			i++;
		}
		objects[arg.i.loc].GetComponent<Image>().color  = new Color(162 / 255.0f, 1, 1, 120 / 255.0f);
	}

	public void change0 () {

			// The three checks are separate ifs, not else branches, so a hero who is under-leveled
			// and already at the location gets both refusals.
			if (arg.i.lvl >= 1 && arg.i.loc != 0) {
				// Switching the dialog off and then on re-enables it even if it was already
				// showing, so any OnEnable logic on it runs again.
				yesno.SetActive(false);
				yesno.SetActive(true);
				if (arg.lang == "rus")
					yesnoText.text = "Переместиться в Развалины?";
				if (arg.lang == "eng")
					yesnoText.text = "Move to Ruin?";
				// a is the only state passed on to changeLocation. Pressing another location
				// button before confirming overwrites it.
				a = 0;
				gameObject.GetComponent<sounds>().knock();
			}
			if (arg.i.lvl < 1) {
				// The Russian text is sent first; in English mode a second call follows with the
				// English text.
				gameObject.GetComponent<Message>().messager("Мой уровень слишком низок для данной локации.");
				gameObject.GetComponent<sounds>().noMoney();
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("My level is too low for this place.");
			}
			if (arg.i.loc == 0) { 
				gameObject.GetComponent<Message>().messager("Я уже нахожусь в данной локации.");
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("I'm already in this location.");
				gameObject.GetComponent<sounds>().noMoney();
			}
	}
	public void change1 () {

			// The Shopping center needs level 2. Apart from that, this method repeats change0's
			// checks for index 1.
			if (arg.i.lvl >= 2 && arg.i.loc != 1) {
				yesno.SetActive(false);
				yesno.SetActive(true);
				if (arg.lang == "rus")
					yesnoText.text = "Переместиться в Торговый центр?";
				if (arg.lang == "eng")
					yesnoText.text = "Move to Shopping center?";
				a = 1;
				gameObject.GetComponent<sounds>().knock();
			}
			if (arg.i.lvl < 2) {
				gameObject.GetComponent<Message>().messager("Мой уровень слишком низок для данной локации.");
				gameObject.GetComponent<sounds>().noMoney();
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("My level is too low for this place.");
			}
			if (arg.i.loc == 1) { 
				gameObject.GetComponent<Message>().messager("Я уже нахожусь в данной локации.");
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("I'm already in this location.");
				gameObject.GetComponent<sounds>().noMoney();
			}
	}
	public void change2 () {

			if (arg.i.lvl >= 3 && arg.i.loc != 2) {
				yesno.SetActive(false);
				yesno.SetActive(true);
				if (arg.lang == "rus")
					yesnoText.text = "Переместиться в Завод?";
				if (arg.lang == "eng")
					yesnoText.text = "Move to Factory?";
				a = 2;
				gameObject.GetComponent<sounds>().knock();
			}
			if (arg.i.lvl < 3) {
				gameObject.GetComponent<Message>().messager("Мой уровень слишком низок для данной локации.");
				gameObject.GetComponent<sounds>().noMoney();
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("My level is too low for this place.");
			}
			if (arg.i.loc == 2) { 
				gameObject.GetComponent<Message>().messager("Я уже нахожусь в данной локации.");
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("I'm already in this location.");
				gameObject.GetComponent<sounds>().noMoney();
			}
	}
	public void change3 () {

			if (arg.i.lvl >= 4 && arg.i.loc != 3) {
				yesno.SetActive(false);
				yesno.SetActive(true);
				if (arg.lang == "rus")
					yesnoText.text = "Переместиться в Музей?";
				if (arg.lang == "eng")
					yesnoText.text = "Move to Museum?";
				a = 3;
				gameObject.GetComponent<sounds>().knock();
			}
			if (arg.i.lvl < 4) {
				gameObject.GetComponent<Message>().messager("Мой уровень слишком низок для данной локации.");
				gameObject.GetComponent<sounds>().noMoney();
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("My level is too low for this place.");
			}
			if (arg.i.loc == 3) { 
				gameObject.GetComponent<Message>().messager("Я уже нахожусь в данной локации.");
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("I'm already in this location.");
				gameObject.GetComponent<sounds>().noMoney();
			}
	}
	public void change4 () {

			// From here the level steps widen: the Airport needs 6, the Military base 8 and the
			// Forest 10.
			if (arg.i.lvl >= 6 && arg.i.loc != 4) {
				yesno.SetActive(false);
				yesno.SetActive(true);
				if (arg.lang == "rus")
					yesnoText.text = "Переместиться в Аэропорт?";
				if (arg.lang == "eng")
					yesnoText.text = "Move to Airport?";
				a = 4;
				gameObject.GetComponent<sounds>().knock();
			}
			if (arg.i.lvl < 6) {
				gameObject.GetComponent<Message>().messager("Мой уровень слишком низок для данной локации.");
				gameObject.GetComponent<sounds>().noMoney();
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("My level is too low for this place.");
			}
			if (arg.i.loc == 4) { 
				gameObject.GetComponent<Message>().messager("Я уже нахожусь в данной локации.");
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("I'm already in this location.");
				gameObject.GetComponent<sounds>().noMoney();
			}
	}
	public void change5 () {

			if (arg.i.lvl >= 8 && arg.i.loc != 5) {
				yesno.SetActive(false);
				yesno.SetActive(true);
				if (arg.lang == "rus")
					yesnoText.text = "Переместиться в Военный городок?";
				if (arg.lang == "eng")
					yesnoText.text = "Move to Military base?";
				a = 5;
				gameObject.GetComponent<sounds>().knock();
			}
			if (arg.i.lvl < 8) {
				gameObject.GetComponent<Message>().messager("Мой уровень слишком низок для данной локации.");
				gameObject.GetComponent<sounds>().noMoney();
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("My level is too low for this place.");
			}
			if (arg.i.loc == 5) { 
				gameObject.GetComponent<Message>().messager("Я уже нахожусь в данной локации.");
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("I'm already in this location.");
				gameObject.GetComponent<sounds>().noMoney();
			}
	}
	public void change6 () {
			if (arg.i.lvl >= 10 && arg.i.loc != 6) {
				yesno.SetActive(false);
				yesno.SetActive(true);
				if (arg.lang == "rus")
					yesnoText.text = "Переместиться в Лес?";
				if (arg.lang == "eng")
					yesnoText.text = "Move to the Forest?";
				a = 6;
				gameObject.GetComponent<sounds>().knock();
			}
			if (arg.i.lvl < 10) {
				gameObject.GetComponent<Message>().messager("Мой уровень слишком низок для данной локации.");
				gameObject.GetComponent<sounds>().noMoney();
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("My level is too low for this place.");
			}
			if (arg.i.loc == 6) { 
				gameObject.GetComponent<Message>().messager("Я уже нахожусь в данной локации.");
				if (arg.lang == "eng")
					gameObject.GetComponent<Message>().messager("I'm already in this location.");
				gameObject.GetComponent<sounds>().noMoney();
			}
	}

	void minus() {
		// Integer Random.Range excludes the top value, so hunger drops by 45 to 70 and thirst by
		// 40 to 70. Starting from 100, that leaves 30 to 55 and 30 to 60.
		arg.i.hung -= Random.Range(45,71);
		arg.i.thirst -= Random.Range(40,71);
	}

	public void changeLocation() {
		// Both stats must be exactly 100. inventory clamps them to at most 100, so this means both
		// are full.
		if (arg.i.hung == 100 && arg.i.thirst == 100) {
			// loc is set before Start runs, so the label and highlight show the new place.
			// changeLoc reads the same field.
			arg.i.loc = a;
			Start();
			yesno.SetActive(false);
			minus();
			gameObject.GetComponent<locationController>().changeLoc();
			gameObject.GetComponent<sounds>().knock();
		}
		else {
			// As with the level messages, the Russian text is sent first and the English one
			// follows in English mode.
			gameObject.GetComponent<Message>().messager("Я должен утолить свои голод и жажду, прежде чем переместиться.");
			if (arg.lang == "eng")
				gameObject.GetComponent<Message>().messager("I must quench my hunger and thirst before I can move.");
		}
	}							

	public void close() {
		// Cancelling only hides the dialog. a keeps the last target, but nothing moves unless
		// changeLocation runs.
		yesno.SetActive(false);
		gameObject.GetComponent<sounds>().knock();
	}
}
