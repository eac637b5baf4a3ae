/*
 * Sells armour for caps. Each buy requires a cap price and a level strictly above a threshold,
 * then deducts the caps, overwrites every field of arg.myArm, has armController refresh and plays
 * the buy sound. If either check fails, only the no-money sound plays. The armor value is added to
 * health on each explored day, and n equal to 3 blocks radiation there.
 */
using UnityEngine;

public class shopArm : MonoBehaviour {

public shopArm() {}

//покупка брони  armor
public void buyArm1() {
// Needs at least 800 caps and level 3 or higher; exactly 800 caps leaves 0 after buying.
if (arg.i.cups >= 800 && arg.i.lvl > 2) {
arg.i.cups -= 800;
arg.myArm.name = "Укреплённый комбез";
arg.myArm.n = 1;
arg.myArm.slots = 1;
arg.myArm.armor = 1;
    GetComponent<armController>().checkArm();
    GetComponent<sounds>().buy();
}
else 
    GetComponent<sounds>().noMoney();
} //б.1

public void buyArm2() {
if (arg.i.cups >= 1500 && arg.i.lvl > 3) {
arg.i.cups -= 1500;
arg.myArm.name = "Куртка";
arg.myArm.n = 2;
arg.myArm.slots = 3;
arg.myArm.armor = 0;
    GetComponent<armController>().checkArm();
    GetComponent<sounds>().buy();
}
else 
    GetComponent<sounds>().noMoney();
} //б.2
public void buyArm3() {
// This suit sets n to 3, the value research checks to stop daily radiation, at the cost of zero
// armor and zero slots.
if (arg.i.cups >= 5000 && arg.i.lvl > 5) {
arg.i.cups -= 5000;
arg.myArm.name = "Химкостюм";
arg.myArm.n = 3;
arg.myArm.slots = 0;
arg.myArm.armor = 0;
    GetComponent<armController>().checkArm();
    GetComponent<sounds>().buy();
}
else 
    GetComponent<sounds>().noMoney();
}//б.3
public void buyArm4() {
if (arg.i.cups >= 5000 && arg.i.lvl > 5) {
arg.i.cups -= 5000;
arg.myArm.name = "Военная форма";
arg.myArm.n = 4;
arg.myArm.slots = 2;
arg.myArm.armor = 3;
    GetComponent<armController>().checkArm();
    GetComponent<sounds>().buy();
}
else 
    GetComponent<sounds>().noMoney();
}//б.4
public void buyArm5() {
if (arg.i.cups >= 8000 && arg.i.lvl > 7) {
arg.i.cups -= 8000;
arg.myArm.name = "Охотничий комбез";
arg.myArm.n = 5;
arg.myArm.slots = 2;
arg.myArm.armor = 1;
    GetComponent<armController>().checkArm();
    GetComponent<sounds>().buy();
}
else 
    GetComponent<sounds>().noMoney();
}//б.5
public void buyArm6() {
// The highest tier: level 13 and 15000 caps for armor 5.
if (arg.i.cups >= 15000 && arg.i.lvl > 12) {
arg.i.cups -= 15000;
arg.myArm.name = "Силовая броня Т-59";
arg.myArm.n = 6;
arg.myArm.slots = 7;
arg.myArm.armor = 5;
    GetComponent<armController>().checkArm();
    GetComponent<sounds>().buy();
}
else 
    GetComponent<sounds>().noMoney();
}//б.6
}
