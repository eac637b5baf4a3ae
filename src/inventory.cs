/*
 * Consumable-item panel. FixedUpdate shows the six item counts from arg.i and clamps the hero's
 * stats. Each use button spends one item, plays that item's clip from a and changes stats. Item
 * effects may push values out of range; the next FixedUpdate pulls hp down to maxhp, holds hunger
 * and thirst within 0 to 100 and raises rad to at least 0. With no items left, no plays a[6]
 * instead, so a needs seven clips and t six texts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class inventory : MonoBehaviour {
	public AudioClip[] a;
	public Text[] t;

	void FixedUpdate () {

		t[0].text = "x" + arg.i.canned;
		t[1].text = "x" + arg.i.meat;
		t[2].text = "x" + arg.i.water;
		t[3].text = "x" + arg.i.med;
		t[4].text = "x" + arg.i.cola;
		t[5].text = "x" + arg.i.beer;
		if (arg.i.hp > arg.i.maxhp) {
			arg.i.hp = arg.i.maxhp;
		}
		if (arg.i.hung < 0) {
			arg.i.hung = 0;
		}
		if (arg.i.hung > 100) {
			arg.i.hung = 100;
		}
		if (arg.i.thirst < 0) {
			arg.i.thirst = 0;
		}
		if (arg.i.thirst > 100) {
			arg.i.thirst = 100;
		}
		if (arg.i.rad < 0) {
			arg.i.rad = 0;
		}
	}

	public void use0() {		
		if (arg.i.canned > 0) {			
			gameObject.GetComponent<AudioSource>().clip = a[0];
			gameObject.GetComponent<AudioSource>().Play();
			arg.i.canned--;
			arg.i.hung += 15;

			arg.i.hp = arg.i.hp + 8f;
			arg.i.thirst -= 5;
		}
		else {
			no();
		}
	}
	public void use1() {
		if (arg.i.meat > 0) {			
			gameObject.GetComponent<AudioSource>().clip = a[1];
			gameObject.GetComponent<AudioSource>().Play();
			arg.i.meat--;
			arg.i.hung += 10;

			arg.i.rad += 5;
		}
		else {
			no();
		}
	}	
	public void use2() {
		if (arg.i.water > 0) {
			gameObject.GetComponent<AudioSource>().clip = a[2];
			gameObject.GetComponent<AudioSource>().Play();
			arg.i.water--;

			arg.i.hp = arg.i.hp + 5f;
			arg.i.rad -= 5;
			arg.i.thirst += 15;
		}
		else {
			no();
		}
	}
	public void use3() {
		if (arg.i.med > 0) {
			gameObject.GetComponent<AudioSource>().clip = a[3];
			gameObject.GetComponent<AudioSource>().Play();
			arg.i.med--;
			arg.i.hung -= 15;
			arg.i.thirst -= 10;

			// The heal grows with the hero's i stat: at i = 1 it restores 27 hp and lowers rad by
			// 6.
			arg.i.hp = arg.i.hp + 20 + arg.i.i*7;
			arg.i.rad -= 5 + arg.i.i;
		}
		else {
			no();
		}
	}
	public void use4() {
		if (arg.i.cola > 0) {
			gameObject.GetComponent<AudioSource>().clip = a[4];
			gameObject.GetComponent<AudioSource>().Play();
			arg.i.cola--;
			arg.i.maxhp += 2f;
			arg.i.hung += 5;
			arg.i.thirst += 5;
			arg.i.rad += 5;
		}
		else {
			no();
		}
	}
	public void use5() {
		if (arg.i.beer > 0) {
			gameObject.GetComponent<AudioSource>().clip = a[5];
			gameObject.GetComponent<AudioSource>().Play();
			arg.i.beer--;
			arg.i.thirst += 5;
			// Integer Random.Range excludes the top value, so the gain is 15 to 19 at level 1 and
			// 15 to 59 at level 3.
			arg.i.exp += Random.Range(15, 20*arg.i.lvl);
			// Leveling needs exp strictly above lvl*600 and stops at level 38. exp resets to 0
			// rather than keeping the surplus. levelUP and messager must sit on this same object.
			if (arg.i.exp > (arg.i.lvl * 600) && arg.i.lvl < 38) {
				arg.i.lvl++;
				arg.i.exp = 0;
				arg.i.all++;
				arg.i.hp = arg.i.maxhp;
				gameObject.GetComponent<levelUP>().lvlup();
				gameObject.GetComponent<messager>().mf("Получен новый уровень");
			}
		}
		else {
			no();
		}
	}
	void no() {
		gameObject.GetComponent<AudioSource>().clip = a[6];
		gameObject.GetComponent<AudioSource>().Play();
	}
}
