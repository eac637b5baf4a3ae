/*
 * Refreshes the HUD and stats screen each fixed update from the shared arg state. It first
 * recomputes carried weight and capacity into arg.i. It then writes item lines, top-bar stats,
 * slider values and stats-page lines in Russian or English, and toggles the stat-point buttons
 * through checkPar. A language other than rus or eng skips all of this, including the weight
 * recalculation. upS, upI, upC and upA each spend one unspent point from arg.i.all.
 */
using UnityEngine;
using UnityEngine.UI;

public class textUpdater : MonoBehaviour {
	public Slider hpS;
	public Slider wS;
	public Slider sliderHP;
	public Slider hungS;
	public Slider thirstS;
	/// <summary>
	/// Objects shown only while unspent stat points remain.
	/// </summary>
	public GameObject[] par;

	public Text myGun;
	public Text myBag;
	public Text myArm;
	public Text[] tUP;
	public Text[] tPP;

	private int i;
	/// <summary>
	/// English names are looked up by the equipped item's num, or n for armor, so each order must
	/// follow that numbering. num must stay within 0 to 12 for guns and 0 to 4 for bags, and n
	/// within 0 to 6 for armor.
	/// </summary>
	private string[] engGunName = { "Pump shotgun", "AK-77", "M17", "Vector QM", "AK-77 UP", "Laser rifle", "Laser musket", "Minigun", "Gauss rifle", "Cryolator", "Smart rifle", "Flamethrower", "Plasma rifle"};
	private string[] engBagName = { "Shabby bag", "Leather bag", "School bag", "Military backpack", "Camping backpack"};
	private string[] engArmName = { "Vault suit", "Armored vault suit", "Jacket", "Chemical Suit", "Military uniform", "Hunting jacket", "Power armor T-59"};	

    void FixedUpdate () {

        if (arg.lang == "rus")
        {

            // Weight is one unit per carried consumable plus the gun's weight. Capacity is 5 plus
            // strength plus bag and armor slots, so strength 3 with a 4-slot bag and a 1-slot suit
            // gives 13.
            arg.i.w = arg.i.canned + arg.i.meat + arg.i.water + arg.i.med + arg.i.cola + arg.i.beer + arg.myGun.weight;
            arg.i.maxw = 5 + arg.i.s + arg.myBag.slots + arg.myArm.slots;

            // Russian text uses the item's own name field, while the English branch looks names up
            // by index.
            myGun.text = "Оружие:\n" + arg.myGun.name + "(Урон:" + arg.myGun.damage + ";Вес:" + arg.myGun.weight + ")";
            myBag.text = "Рюкзак:\n" + arg.myBag.name + "(Макс.вес:" + arg.myBag.slots + ")";
            myArm.text = "Одежда:\n" + arg.myArm.name + "(Макс.вес:" + arg.myArm.slots + ";\nЗащита:" + arg.myArm.armor + ")";

            tUP[0].text = "ЗД: " + arg.i.hp + "/" + arg.i.maxhp;
            tUP[1].text = "РАД: " + arg.i.rad;
            tUP[2].text = "ГОЛ: " + arg.i.hung;
            tUP[3].text = "ЖАЖ: " + arg.i.thirst;
            // The next-level threshold shown is level times 600, for example 1200 at level 2.
            tUP[4].text = "Опыт: " + arg.i.exp+"/"+arg.i.lvl * 600;
            tUP[5].text = "Вес: " + arg.i.w + "/" + arg.i.maxw;
            tUP[6].text = "Крышки: " + arg.i.cups;
            tUP[7].text = "БОЕП: " + arg.i.ammo;
            tUP[8].text = arg.i.name;

            hpS.value = arg.i.hp;
            wS.value = arg.i.w;
            sliderHP.value = arg.i.hp;

            // Value is assigned before maxValue, and Slider clamps value to its current range, so
            // after a maximum rises the bar catches up on the next fixed update.
            hpS.maxValue = arg.i.maxhp;
            wS.maxValue = arg.i.maxw;
            sliderHP.maxValue = arg.i.maxhp;

            // These two sliders keep their configured range. The text lines treat 100 as the
            // maximum.
            hungS.value = arg.i.hung;
            thirstS.value = arg.i.thirst;

            tPP[0].text = arg.i.name + "";
            tPP[1].text = arg.i.s + "";
            tPP[2].text = arg.i.i + "";
            tPP[3].text = arg.i.c + "";
            tPP[4].text = arg.i.a + "";
            tPP[5].text = "" + arg.i.hp + "/" + arg.i.maxhp;
            tPP[6].text = "Радиация: : " + arg.i.rad;
            tPP[7].text = "" + arg.i.w + "/" + arg.i.maxw;
            tPP[8].text = "Опыт: " + arg.i.exp + "/" + arg.i.lvl * 600;
            tPP[9].text = "Уровень: " + arg.i.lvl;
            tPP[10].text = "Дней прожито: " + arg.i.day;

            tPP[11].text = "" + arg.i.hung + "/100";
            tPP[12].text = "" + arg.i.thirst + "/100";

            checkPar();
        }

        if (arg.lang == "eng")
        {

            // Repeats the Russian branch's weight and capacity calculation so arg.i.w stays
            // current in English too.
            arg.i.w = arg.i.canned + arg.i.meat + arg.i.water + arg.i.med + arg.i.cola + arg.i.beer + arg.myGun.weight;
            arg.i.maxw = 5 + arg.i.s + arg.myBag.slots + arg.myArm.slots;

            myGun.text = "Gun:\n" + engGunName[arg.myGun.num] + "(Damage:" + arg.myGun.damage + ";Weight:" + arg.myGun.weight + ")";
            myBag.text = "Bagpack:\n" + engBagName[arg.myBag.num] + "(Max.weight:" + arg.myBag.slots + ")";
            myArm.text = "Wear:\n" + engArmName[arg.myArm.n] + "(Max.weight:" + arg.myArm.slots + ";\nArmor:" + arg.myArm.armor + ")";

            tUP[0].text = "HP: " + arg.i.hp + "/" + arg.i.maxhp;
            tUP[1].text = "RAD: " + arg.i.rad;
            tUP[2].text = "HUNG: " + arg.i.hung;
            tUP[3].text = "THRST: " + arg.i.thirst;
            tUP[4].text = "EXP: " + arg.i.exp + "/" + arg.i.lvl * 600;
            tUP[5].text = "WGHT: " + arg.i.w + "/" + arg.i.maxw;
            tUP[6].text = "CAPS: " + arg.i.cups;
            tUP[7].text = "AMMO: " + arg.i.ammo;
            tUP[8].text = arg.i.name;

            hpS.value = arg.i.hp;
            wS.value = arg.i.w;
            sliderHP.value = arg.i.hp;

            hpS.maxValue = arg.i.maxhp;
            wS.maxValue = arg.i.maxw;
            sliderHP.maxValue = arg.i.maxhp;

            hungS.value = arg.i.hung;
            thirstS.value = arg.i.thirst;

            tPP[0].text = arg.i.name + "";
            tPP[1].text = arg.i.s + "";
            tPP[2].text = arg.i.i + "";
            tPP[3].text = arg.i.c + "";
            tPP[4].text = arg.i.a + "";
            tPP[5].text = "" + arg.i.hp + "/" + arg.i.maxhp;
            tPP[6].text = "Rads: " + arg.i.rad;
            tPP[7].text = "" + arg.i.w + "/" + arg.i.maxw;
            tPP[8].text = "Expr: " + arg.i.exp + "/" + arg.i.lvl * 600;
            tPP[9].text = "Level: " + arg.i.lvl;
            tPP[10].text = "Days lived: " + arg.i.day;

            tPP[11].text = "" + arg.i.hung + "/100";
            tPP[12].text = "" + arg.i.thirst + "/100";

            checkPar();
        }
    }
    /// <summary>
    /// Shows all par objects while points remain and hides them at exactly zero. A negative count
    /// leaves them as they are.
    /// </summary>
    void checkPar () {
        if (arg.i.all > 0)
        {
            for (int i = 0; i < par.Length; i++)
            {
                par[i].SetActive(true);
            }
        }
        if (arg.i.all == 0)
        {
            for (int i = 0; i < par.Length; i++)
            {
                par[i].SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Strength also adds 10 max HP, and through capacity it adds one unit of carry weight. Each up
    /// method does nothing when no points remain.
    /// </summary>
    public void upS () {
        if (arg.i.all > 0)
        {
            arg.i.all--;
            arg.i.s++;
            arg.i.maxhp += 10;
        }
    }
    public void upI()
    {
        if (arg.i.all > 0)
        {
            arg.i.all--;
            arg.i.i++;
        }
    }
    public void upC()
    {
        if (arg.i.all > 0)
        {
            arg.i.all--;
            arg.i.c++;
        }
    }
    public void upA()
    {
        if (arg.i.all > 0)
        {
            arg.i.all--;
            arg.i.a++;
        }
    }
   
}
