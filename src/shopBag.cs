/*
 * Runs the bag shop: it shows the bag the player owns and offers four larger bags, with each buy
 * method editing the shared arg.myBag and arg.i records. Start calls checkBag once, and every
 * successful purchase calls it again so the sprite and the offer labels match the new bag. Success
 * and failure sounds come from a sounds component that must sit on the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopBag : MonoBehaviour {
	public Sprite [] spr;
	public Text [] t;
	public GameObject bagObj;
	void Start () {
		checkBag();
	}
	/// <summary>
	/// Picks the sprite by arg.myBag.num, so spr needs an entry for every num the buy methods set
	/// (0 to 4). Offers for bags no larger than the owned one are marked unavailable: owning 12
	/// slots marks t[0] to t[2]. Russian text is written first and replaced when arg.lang is "eng".
	/// </summary>
	void checkBag () {
		bagObj.GetComponent<SpriteRenderer>().sprite=spr[arg.myBag.num];
		if (arg.myBag.slots==15) {
			t[0].text="Нет в продаже";
			t[1].text="Нет в продаже";
			t[2].text="Нет в продаже";
			t[3].text="Нет в продаже";
			if (arg.lang=="eng") {
				t[0].text="Not in stock";
				t[1].text="Not in stock";
				t[2].text="Not in stock";
				t[3].text="Not in stock";
			}
		}
		if (arg.myBag.slots==12) {
			t[0].text="Нет в продаже";
			t[1].text="Нет в продаже";
			t[2].text="Нет в продаже";
			if (arg.lang=="eng") {
				t[0].text="Not in stock";
				t[1].text="Not in stock";
				t[2].text="Not in stock";
			}
		}
		if (arg.myBag.slots==8) {
			t[0].text="Нет в продаже";
			t[1].text="Нет в продаже";
			if (arg.lang=="eng") {
				t[0].text="Not in stock";
				t[1].text="Not in stock";
			}
		}
	}
	public void buy0() {
		if (arg.i.cups>=2500 && arg.i.lvl>2 && arg.myBag.slots<5) {
			// A quarter of the old bag's price is refunded before the new price is taken, rounded
			// down by integer division. The affordability check above still uses the full price.
			arg.i.cups+=arg.myBag.price/4;
			arg.i.cups-=2500;
			arg.myBag.name="Кожанная сумка";
			arg.myBag.slots=5;
			arg.myBag.price=2500;
			arg.myBag.num=1;
			checkBag();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy1() {
		if (arg.i.cups>=3500 && arg.i.lvl>3 && arg.myBag.slots<8) {
			arg.i.cups+=arg.myBag.price/4;
			arg.i.cups-=3500;
			arg.myBag.name="Школьный портфель";
			arg.myBag.slots=8;
			arg.myBag.price=3500;
			arg.myBag.num=2;
			checkBag();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy2() {
		if (arg.i.cups>=5000 && arg.i.lvl>4 && arg.myBag.slots<12) {
			arg.i.cups+=arg.myBag.price/4;
			arg.i.cups-=5000;
			arg.myBag.name="Военный рюкзак";
			arg.myBag.slots=12;
			arg.myBag.price=5000;
			arg.myBag.num=3;
			checkBag();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy3() {
		if (arg.i.cups>=8000 && arg.i.lvl>6 && arg.myBag.slots<15) {
			arg.i.cups+=arg.myBag.price/4;
			arg.i.cups-=8000;
			arg.myBag.name="Походный рюкзак";
			arg.myBag.slots=15;
			arg.myBag.price=8000;
			arg.myBag.num=4;
			checkBag();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
}
