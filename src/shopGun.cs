/*
 * Runs the weapon shop: it shows the owned gun and ammo count, sells ammo in packs of 100, and
 * lets the player switch to one of twelve guns. Every method reads and writes the shared arg.myGun
 * and arg.i records. checkGun redraws the sprite, ammo count and ammo price from those records
 * after each change. Sounds go through a sounds component that must be on the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopGun : MonoBehaviour {
	/// <summary>
	/// Indexed by arg.myGun.num, which the buy methods set from 1 to 12, so it needs at least 13
	/// sprites.
	/// </summary>
	public Sprite [] spr;
	public Text [] t;
	public Text ammo;
	public Text ammoPrice;
	public GameObject gunObj;
	void Start () {
		checkGun();
	}
	/// <summary>
	/// Public so other code can refresh the panel after arg.i.ammo or arg.myGun changes. The ammo
	/// price shown is 6 times the gun's damage, which is the same amount buyAmmo charges, so the
	/// label stays correct only while both use that formula.
	/// </summary>
	public void checkGun () {
		gunObj.GetComponent<SpriteRenderer>().sprite=spr[arg.myGun.num];
		ammo.text="x"+arg.i.ammo;
		ammoPrice.text="Купить("+6*arg.myGun.damage+")";
		if (arg.lang=="eng"){
			ammoPrice.text="Buy("+6*arg.myGun.damage+")";
		}
	}
	/// <summary>
	/// Charges 6 x damage for 100 rounds: with damage 15 one pack costs 90 cups, and with damage 60
	/// it costs 360. checkGun runs on both outcomes so the ammo count label is redrawn.
	/// </summary>
	public void buyAmmo(){
		if (arg.i.cups>=6*arg.myGun.damage) {
			arg.i.cups-=6*arg.myGun.damage;
			arg.i.ammo+=100;
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
		checkGun();
	}
	public void buy0() {
		// The name check refuses the gun already owned; any other gun can be bought, including a
		// cheaper one. A quarter of the current gun's price is refunded first, by integer
		// division: owning the 4400 gun and buying this one for 1400 adds 1100 and then subtracts
		// 1400, a net cost of 300. The cup check uses the full price, not the net cost.
		if (arg.i.cups>=1400 && arg.myGun.name!="АК-77") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=1400;
			arg.myGun.name="АК-77";
			arg.myGun.damage=15;
			arg.myGun.weight=3;
			arg.myGun.price=1400;
			arg.myGun.num=1;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy1() {
		if (arg.i.cups>=2600 && arg.myGun.name!="M17") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=2600;
			arg.myGun.name="M17";
			arg.myGun.damage=15;
			arg.myGun.weight=2;
			arg.myGun.price=2600;
			arg.myGun.num=2;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy2() {
		if (arg.i.cups>=4400 && arg.myGun.name!="Vector QM") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=4400;
			arg.myGun.name="Vector QM";
			arg.myGun.damage=22;
			arg.myGun.weight=4;
			arg.myGun.price=4400;
			arg.myGun.num=3;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy3() {
		if (arg.i.cups>=4800 && arg.myGun.name!="AK-77 UP") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=4800;
			arg.myGun.name="AK-77 UP";
			arg.myGun.damage=28;
			arg.myGun.weight=4;
			arg.myGun.price=4800;
			arg.myGun.num=4;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy4() {
		// Shares its 6000 price with buy5; the two differ only in damage, weight and sprite.
		if (arg.i.cups>=6000 && arg.myGun.name!="Лазерная винтовка") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=6000;
			arg.myGun.name="Лазерная винтовка";
			arg.myGun.damage=35;
			arg.myGun.weight=4;
			arg.myGun.price=6000;
			arg.myGun.num=5;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy5() {
		if (arg.i.cups>=6000 && arg.myGun.name!="Лазерный мушкет") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=6000;
			arg.myGun.name="Лазерный мушкет";
			arg.myGun.damage=32;
			arg.myGun.weight=3;
			arg.myGun.price=6000;
			arg.myGun.num=6;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy6() {
		if (arg.i.cups>=8000 && arg.myGun.name!="Миниган") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=8000;
			arg.myGun.name="Миниган";
			arg.myGun.damage=42;
			arg.myGun.weight=7;
			arg.myGun.price=8000;
			arg.myGun.num=7;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy7() {
		if (arg.i.cups>=12000 && arg.myGun.name!="Карабин Гаусса") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=12000;
			arg.myGun.name="Карабин Гаусса";
			arg.myGun.damage=44;
			arg.myGun.weight=4;
			arg.myGun.price=12000;
			arg.myGun.num=8;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy8() {
		if (arg.i.cups>=16000 && arg.myGun.name!="Криолятор") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=16000;
			arg.myGun.name="Криолятор";
			arg.myGun.damage=50;
			arg.myGun.weight=4;
			arg.myGun.price=16000;
			arg.myGun.num=9;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy9() {
		if (arg.i.cups>=19000 && arg.myGun.name!="Смарт винтовка") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=19000;
			arg.myGun.name="Смарт винтовка";
			arg.myGun.damage=52;
			arg.myGun.weight=3;
			arg.myGun.price=19000;
			arg.myGun.num=10;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy10() {
		if (arg.i.cups>=20000 && arg.myGun.name!="Огнемёт 'Дракон'") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=20000;
			arg.myGun.name="Огнемёт 'Дракон'";
			arg.myGun.damage=58;
			arg.myGun.weight=6;
			arg.myGun.price=20000;
			arg.myGun.num=11;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
	public void buy11() {
		if (arg.i.cups>=22000 && arg.myGun.name!="Плазменная винтовка") {
			arg.i.cups+=arg.myGun.price/4;
			arg.i.cups-=22000;
			arg.myGun.name="Плазменная винтовка";
			arg.myGun.damage=60;
			arg.myGun.weight=4;
			arg.myGun.price=22000;
			arg.myGun.num=12;
			checkGun();
			gameObject.GetComponent<sounds>().buy();
		} else gameObject.GetComponent<sounds>().noMoney();
	}
}
