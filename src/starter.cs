/*
 * Drives character creation: four pairs of stat buttons move points between the free pool
 * arg.i.all and the stats s, i, c and a, while FixedUpdate keeps the number labels current. Each
 * button also shows the stat's name and description in the chosen language and plays a click.
 * StartGame then derives starting health from strength and loads the Main scene, so stats must be
 * final before it runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class starter : MonoBehaviour {
	public AudioClip ac;
	public Text nameT;
	public Text btn;
	public Text s,i,c,a,all,s1,i1,c1,a1,nam,desc;
	/// <summary>
	/// Refreshes the labels every physics step rather than after each click; the Russian pool text
	/// is replaced when arg.lang is "eng".
	/// </summary>
	void FixedUpdate () {
		s.text=arg.i.s+"";
		i.text=arg.i.i+"";
		c.text=arg.i.c+"";
		a.text=arg.i.a+"";
		all.text="Очков осталось: "+arg.i.all;
		if (arg.lang=="eng") all.text="Points: "+arg.i.all;
	}
	public void plusS() {
		// A point moves only while the pool is above zero, and every plus or minus shifts exactly
		// one point, so stats plus pool keep the same total.
		if (arg.i.all>0) {
			arg.i.s++;
			arg.i.all--;
		}
		if (arg.lang=="rus") {
			nam.text="Сила";
			desc.text="Грубая физическая сила. Высокий показатель силы хорош для брутальных персонажей. Оказывает влияние на начальное здоровье и грузоподьёмность.";
		}
		if (arg.lang=="eng"){
			nam.text="Strength";
			desc.text="Affects: Max.HP, Max. Weight";
		}
		touch();
	}
	public void minusS() {
		// These buttons never take a stat below 1; the freed point returns to the pool. Text is
		// set only for "rus" and "eng", so any other language value leaves the previous
		// description on screen.
		if (arg.i.s>1){
			arg.i.s--;
			arg.i.all++;
		}
		if (arg.lang=="rus") {
			nam.text="Сила";
			desc.text="Грубая физическая сила. Высокий показатель силы хорош для брутальных персонажей. Оказывает влияние на начальное здоровье и грузоподьёмность.";
		}
		if (arg.lang=="eng"){
			nam.text="Strength";
			desc.text="Affects: Max.HP, Max. Weight";
		}
		touch();
	}
	public void plusI() {
		if (arg.i.all>0) {
			arg.i.i++;
			arg.i.all--;
		}
		if (arg.lang=="rus") {
			nam.text="Интеллект";
			desc.text="Знания, мудрость и способность быстро принимать решения. Показатель интеллекта важен для прокачки персонажа. Влияет на количество получаемого опыта.";
		}
		if (arg.lang=="eng"){
			nam.text="Intelligence";
			desc.text="Affects: Number of experience";
		}
		touch();
	}
	public void minusI() {
		if (arg.i.i>1){
			arg.i.i--;
			arg.i.all++;
		}
		if (arg.lang=="rus") {
			nam.text="Интеллект";
			desc.text="Знания, мудрость и способность быстро принимать решения. Показатель интеллекта важен для прокачки персонажа. Влияет на количество получаемого опыта.";
		}
		if (arg.lang=="eng"){
			nam.text="Intelligence";
			desc.text="Affects: Number of experience";
		}
		touch();
	}
	public void plusC() {
		if (arg.i.all>0) {
			arg.i.c++;
			arg.i.all--;
		}
		if (arg.lang=="rus") {
			nam.text="Харизма";
			desc.text="Сочетание внешних данных и обаяния. Высокий показатель привлекательности важен для персонажей, которые хотят влиять на других при помощи слов. Влияет на цены у торговца.";
		}
		if (arg.lang=="eng"){
			nam.text="Charizma";
			desc.text="Affects: Prices, Reputation of fractions";
		}
		touch();
	}
	public void minusC() {
		if (arg.i.c>1){
			arg.i.c--;
			arg.i.all++;
		}
		if (arg.lang=="rus") {
			nam.text="Харизма";
			desc.text="Сочетание внешних данных и обаяния. Высокий показатель привлекательности важен для персонажей, которые хотят влиять на других при помощи слов. Влияет на цены у торговца.";
		}
		if (arg.lang=="eng"){
			nam.text="Charizma";
			desc.text="Affects: Prices, Reputation of fractions";
		}
		touch();
	}
	public void plusA() {
		if (arg.i.all>0) {
			arg.i.a++;
			arg.i.all--;
		}
		if (arg.lang=="rus") {
			nam.text="Ловкость";
			desc.text="Ловкость важна для любого активного персонажа. Показатель влияет на кулдаун исследования пустоши персонажем и навык взлома.";
		}
		if (arg.lang=="eng"){
			nam.text="Agility";
			desc.text="Affects: Speed \u200B\u200Bof readiness, Сhance to escape, Hack the locks";
		}
		touch();
	}
	public void minusA() {
		if (arg.i.a>1){
			arg.i.a--;
			arg.i.all++;
		}
		if (arg.lang=="rus") {
			nam.text="Ловкость";
			desc.text="Ловкость важна для любого активного персонажа. Показатель влияет на кулдаун исследования пустоши персонажем и навык взлома.";
		}
		if (arg.lang=="eng"){
			nam.text="Agility";
			desc.text="Affects: Speed \u200B\u200Bof readiness, Сhance to escape, Hack the locks";
		}
		touch();
	}
	void touch(){
		gameObject.GetComponent<AudioSource>().clip=ac;
		gameObject.GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// An empty name field gives the default name. Health and its cap are 100 plus 10 per strength
	/// point: strength 5 gives 150. Hunger and thirst start full at 100, and the PlayerPrefs key
	/// "start" is set before the scene switch.
	/// </summary>
	public void StartGame () {
		arg.i.name=nameT.text;
		if (arg.i.name==string.Empty) arg.i.name="Pocketer";
		arg.i.hp=100+arg.i.s*10;
		arg.i.hung=100;
		arg.i.thirst=100;
		PlayerPrefs.SetString("start","Уже играл");
		arg.i.maxhp=100+arg.i.s*10;
		SceneManager.LoadScene("Main");


	}
}
