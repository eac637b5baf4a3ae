/*
 * Runs the consumables shop for six goods: it rolls random buy prices once in Start, shows buy and
 * sell labels, and updates the player's counts in arg.i on each click. Prices stay fixed in the p
 * fields until uploadPrice is called again, so the buy and sell methods always use the figures
 * shown on the labels. Success and failure sounds use an AudioSource on the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopRashodniki : MonoBehaviour {
	public AudioClip a0;
	public AudioClip a1;
	public Text [] buy;
	public Text [] cell;
	public Text [] t;
	/// <summary>
	/// Current buy prices, set only by uploadPrice. A sale pays half of the matching price, rounded
	/// down by integer division.
	/// </summary>
	int pCanned,pMeat,pWater,pMed,pCola,pBeer;
	void Start () {
		uploadPrice();
	}
	/// <summary>
	/// Redraws the six stock counts every frame, so changes made by other code show up without an
	/// explicit refresh.
	/// </summary>
	void Update () {
		t[0].text="x"+arg.i.canned;
		t[1].text="x"+arg.i.meat;
		t[2].text="x"+arg.i.water;
		t[3].text="x"+arg.i.med;
		t[4].text="x"+arg.i.cola;
		t[5].text="x"+arg.i.beer;
	}
	public void uploadPrice(){
		// Most ranges shift down with the charisma stat arg.i.c, with medicine and cola shifting
		// three times as fast; meat ignores it. With c = 5, canned food lands in 45..54 because r
		// excludes its upper bound, and it then sells for 22..27.
		pCanned=r(50-arg.i.c,60-arg.i.c);
		pMeat=r(17,25);
		pWater=r(50-arg.i.c,70-arg.i.c);
		pMed=r(180-arg.i.c*3,240-arg.i.c*3);
		pCola=r(150-arg.i.c*3,180-arg.i.c*3);
		pBeer=r(60-arg.i.c,70-arg.i.c);

		buy[0].text="Купить("+pCanned+")";
		buy[1].text="Купить("+pMeat+")";
		buy[2].text="Купить("+pWater+")";
		buy[3].text="Купить("+pMed+")";
		buy[4].text="Купить("+pCola+")";
		buy[5].text="Купить("+pBeer+")";
		cell[0].text="Продать("+pCanned/2+")";
		cell[1].text="Продать("+pMeat/2+")";
		cell[2].text="Продать("+pWater/2+")";
		cell[3].text="Продать("+pMed/2+")";
		cell[4].text="Продать("+pCola/2+")";
		cell[5].text="Продать("+pBeer/2+")";

		if (arg.lang=="eng"){
			buy[0].text="Buy("+pCanned+")";
			buy[1].text="Buy("+pMeat+")";
			buy[2].text="Buy("+pWater+")";
			buy[3].text="Buy("+pMed+")";
			buy[4].text="Buy("+pCola+")";
			buy[5].text="Buy("+pBeer+")";
			cell[0].text="Sell("+pCanned/2+")";
			cell[1].text="Sell("+pMeat/2+")";
			cell[2].text="Sell("+pWater/2+")";
			cell[3].text="Sell("+pMed/2+")";
			cell[4].text="Sell("+pCola/2+")";
			cell[5].text="Sell("+pBeer/2+")";
		}
	}
	public void buyCanned(){
		if (arg.i.cups>=pCanned) {
			arg.i.cups-=pCanned;
			arg.i.canned++;
			sound0();
		} else sound1();
	}
	public void cellCanned(){
		// Selling needs only one item in stock and has no cup limit.
		if (arg.i.canned>=1) {
			arg.i.cups+=pCanned/2;
			arg.i.canned--;
			sound0();
		} else sound1();
	}
	public void buyMeat(){
		if (arg.i.cups>=pMeat) {
			arg.i.cups-=pMeat;
			arg.i.meat++;
			sound0();
		} else sound1();
	}
	public void cellMeat(){
		if (arg.i.meat>=1) {
			arg.i.cups+=pMeat/2;
			arg.i.meat--;
			sound0();
		} else sound1();
	}
	public void buyWater(){
		if (arg.i.cups>=pWater) {
			arg.i.cups-=pWater;
			arg.i.water++;
			sound0();
		} else sound1();
	}
	public void cellWater(){
		if (arg.i.water>=1) {
			arg.i.cups+=pWater/2;
			arg.i.water--;
			sound0();
		} else sound1();
	}
	public void buyMed(){
		if (arg.i.cups>=pMed) {
			arg.i.cups-=pMed;
			arg.i.med++;
			sound0();
		} else sound1();
	}
	public void cellMed(){
		if (arg.i.med>=1) {
			arg.i.cups+=pMed/2;
			arg.i.med--;
			sound0();
		} else sound1();
	}
	public void buyCola(){
		if (arg.i.cups>=pCola) {
			arg.i.cups-=pCola;
			arg.i.cola++;
			sound0();
		} else sound1();
	}
	public void cellCola(){
		if (arg.i.cola>=1) {
			arg.i.cups+=pCola/2;
			arg.i.cola--;
			sound0();
		} else sound1();
	}
	public void buyBeer(){
		if (arg.i.cups>=pBeer) {
			arg.i.cups-=pBeer;
			arg.i.beer++;
			sound0();
		} else sound1();
	}
	public void cellBeer(){
		if (arg.i.beer>=1) {
			arg.i.cups+=pBeer/2;
			arg.i.beer--;
			sound0();
		} else sound1();
	}
	void sound0(){
		gameObject.GetComponent<AudioSource>().clip=a0;
		gameObject.GetComponent<AudioSource>().Play();
	}
	void sound1(){
		gameObject.GetComponent<AudioSource>().clip=a1;
		gameObject.GetComponent<AudioSource>().Play();
	}
	int r(int a, int b){
		return Random.Range(a,b);
	}


}
