/*
 * Runs the main exploration loop and its five-line journal. Each tap calls researchWasteland,
 * which only acts once the cooldown timer is zero. It then applies one day of changes to the
 * shared state in arg.i (caps, health, radiation, experience, hunger, thirst, ammo), may level the
 * player up, picks one random journal event, checks for death and restarts the cooldown from
 * hunger, thirst and arg.i.a. Update counts that timer down and writes its state to timer_text. nd
 * pushes each new entry into t0 and shifts older lines toward t4; OnApplicationQuit stores the
 * lines in PlayerPrefs and Start restores t1 to t4.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
//текстовый журнал

public class research : MonoBehaviour {

/// <summary>
/// Clip assigned to the AudioSource and played on an exploration tap that passes the cooldown, and
/// by touchButton.
/// </summary>
public AudioClip button;
/// <summary>
/// Newest journal line; nd writes here after moving every line one slot down, so t4 always holds
/// the oldest of the five.
/// </summary>
public Text t0;
public Text t1;
public Text t2;
public Text t3;
public Text t4;

//показатели
public GameObject tObj;

//время
public Text timer_text;
/// <summary>
/// Cooldown in seconds between days; researchWasteland acts only when it is exactly zero, and
/// Update clamps it there once it runs out.
/// </summary>
private float timer;
/// <summary>
/// Header text compared in Update against the journal tab's title to decide whether the timer label
/// shows the tap prompt.
/// </summary>
public Text t;

/// <summary>
/// Per-location health loss added each day, indexed by arg.i.loc, so loc must stay in 0..6;
/// location 3, for example, costs 3 health here and adds 3 caps from loot below, on top of the
/// random rolls.
/// </summary>
private int[] danger = new int[] {0,1,0,3,4,5,3};
/// <summary>
/// Per-location bonus caps, with the same index and range as danger.
/// </summary>
private int[] loot = new int[] {1,2,2,3,4,5,5};

/// <summary>
/// Quiet-day entries, used for four of the seven event rolls.
/// </summary>
string[] m0 = new string[] {"День прошёл спокойно, ничего выдающегося не произошло.","Целый день следил за пристанищем рейдеров, кажется, они меня не заметили.","Увидел Когтя Смерти, убежал от Когтя Смерти. Весёлый день.","Исследовал руины небольшого городка, нашёл много крышек.","Пришлось ночевать в пещере с Радскорпионами... Мало приятного.","Нашёл упавший винтокрыл, но тел внутри не обнаружил.","Сегодня меня пытались ограбить, но я вовремя это заприметил.","Сегодня нашёл маленькую, нетронутую закусочную. Странно... как её всё ещё не разграбили? ","Быть или не быть, вот в чём вопрос...","Интересно, что стало с Диснейлендом?","Гули такие же люди как и мы... Но пластическая операция им бы не помешала.","Чёрный радкот перебежал мне дорогу. Пришлось свернуть.","День прошёл спокойно. Я даже никого не убил.","Нашёл пару крышек, но ничего интересного."};
/// <summary>
/// Prefixes for a supply find; the item name and count are appended.
/// </summary>
string[] m1 = new string[] {"Подчистил небольшой магазинчик, и нашёл: ","Пришлось убить несколько гулей, чтобы достать это: ","Было опасно, но я смог стащить: ","Надеюсь, эти вещи стоили убийства целой банды рейдеров: ","Заглянул в Супермарт, и нашёл там: ","Обнаружил в рюкзаке мёртвого мародёра: "};
/// <summary>
/// Creature names appended after an m2 or m3 opening.
/// </summary>
string[] e = new string[] {"Когтя Смерти","Радтараканов","Гулей","Болотника","Дутня","Диких Собак","Яо-Гая","Кротокрыса","Кентавра","Червей"};
/// <summary>
/// Openings for a won fight, which also yields one meat.
/// </summary>
string[] m2 = new string[] {"Сегодня завалил ","Извёл ","Убил ","Застрелил ","Расстрелял "};
/// <summary>
/// Openings for an escape, which yields nothing.
/// </summary>
string[] m3 = new string[] {"Убежал от ","Унёс ноги от ","Еле-еле свалил от ","Спрятался от ","Сегодня пришлось убегать от "};
/// <summary>
/// Openings for a large caps find; the amount is appended.
/// </summary>
string[] m4 = new string[] {"Облутал труп мародёра. ","Нашёл убежище супермутантов. Не растерялся и ограбил. ","Нашёл чей-то тайник, забрал всё себе. ","Эта перестрелка стоила того. ","Забрал это с мёртвых рейдеров. "};

/// <summary>
/// English counterparts of the arrays above; each pick uses its own array's length, so the two
/// languages need not have the same number of entries.
/// </summary>
string[] m0ENG = new string[] {"The day passed calmly, nothing out of the ordinary happened.","The whole day I watched the shelter of some Raiders, I don't think they had even noticed me.","I saw a deathclaw! I managed to escape from the deathclaw. It was a funny day.","I explored a town of ruins and found a lot of bottle caps.","I had to spend the night in a cave with radscorpions... that was not very pleasant.","I have found a downed rotorcraft, but there were no sign of any bodies.","Today I was almost robbed, but I noticed the thief and shooed him off.","Today I found a small but untouched Diner. It was strange, that it was not yet looted.",
        "To be, or not to be: that is the question...","What ever happend to Disneyland? Hmm, I wonder...","Ghouls too, are people like us... but the urgent need for plastic surgery sure exists.","A black Radcat has run across the road. I felt the need to turn back.","The day passed calmly. I didn't even have to kill anyone.","I found some bottle caps, but there was nothing strange going on."};
string[] m1ENG = new string[] {"Looted a little shop and found: ","Had to kill a few ghouls to get: ","It was dangerous, but I managed to sneak: ","I hope that those things were worth than a killing of whole gang of raiders: ","Was in the Super-Duper Mart and found: ","Found in a marauder’s backpack: "};
string[] eENG = new string[] {"Deathclaw","Radroaches","Ghouls","Swamp Monster","Chimney","Wild Dogs","Yao-Guai","Mole Rat","Centaur","Giant Worms"};
string[] m2ENG = new string[] {"Today I slew " , "Today I harassed ", "Today I killed ", "Today I shot ", "Today I shot down "};
string[] m3ENG = new string[] {"I have escaped from " , "I have run away from ", "I have barely gotten away from ", "I have hidden from ", "Today I had to run from "};
string[] m4ENG = new string[] {"I have looted a marauder's body. " , "Found a shelter of super mutants. I did not hesitated and robbed it.", "Found a сache. Took everything that was in it. ", "That gunfight was worth it.", "Took it from some dead raiders."};


    /// <summary>
    /// Starts Unity Ads once on load so that later Advertisement.IsReady checks can succeed; on
    /// unsupported platforms it only logs.
    /// </summary>
    void Awake() {
        if (Advertisement.isSupported) {
            Advertisement.Initialize("YOUR_GAME_ID");
        } else {
            print("Platform is not Supported");
        }
    }

/// <summary>
/// Puts the help text into t0 in the chosen language, restores the four older lines saved at quit,
/// and if the stored health is already at or below zero runs the death and restart routines
/// immediately.
/// </summary>
void Start () {
        if (arg.lang == "rus") {
            t0.text = "Помощь:\nЖми сюда, чтобы исследовать пустошь. Следи за показателями в верхней части экрана. Вовремя ешь, пей, лечись. Постарайся выжить как можно дольше.";
            arg.i.langSave = "rus";
        }
        if (arg.lang == "eng") {
            t0.text = "Help: \nClick here to explore the wasteland. Follow the indicators at the top of the screen. Eat, drink, and heal. Try to survive as long as possible.";
        }
t1.text = PlayerPrefs.GetString("t1");
t2.text = PlayerPrefs.GetString("t2");
t3.text = PlayerPrefs.GetString("t3");
t4.text = PlayerPrefs.GetString("t4");
if (arg.i.hp <= 0) {
 GetComponent<die>().dieF();
    GetComponent<die>().restart();
}

}

	
	/// <summary>
	/// Counts the cooldown down each frame and picks the label: the rounded seconds while counting,
	/// the ready word at zero, and the tap prompt whenever another tab's title is showing, which
	/// overrides both.
	/// </summary>
	void Update () {
	    if (timer > 0) {
            timer -= Time.deltaTime;
            // arg.timerRate only runs down while a cooldown is active, so exploring is what
            // reaches the rating window; while it sits between 2 and 3 the rating object is shown
            // and the hero panel hidden, on every frame of that window.
            arg.timerRate -= Time.deltaTime;
            if (arg.timerRate > 2 && arg.timerRate < 3) {
                GetComponent<Marks>().rateObjTrue();
                GetComponent<SceneController>().closeHero();
            }
        }

        // Clamping to exactly zero is what lets researchWasteland's equality test pass again.
        if (timer < 0) {
            timer = 0;
        }
        // Rounds to three decimals, so 0.73512 shows as 0.735.
        timer_text.text = "" + Math.Round(timer, 3) + "";


                if (arg.lang == "rus") {
        if (timer == 0) {
            timer_text.text = "Готов";
        }
        if (t.text != "Журнал событий") {
            timer_text.text = "Жми сюда";
        }
        }

        if (arg.lang == "eng") {
        if (timer == 0) {
            timer_text.text = "Ready";
        }
        if (t.text != "Event Log") {
            timer_text.text = "Touch here";
        }
        }

}



//============================================методы - Исследование Пустоши

public void nd(string t) {
// Moves each line one slot older; whatever was in t4 is discarded.
t4.text = t3.text;
t3.text = t2.text;
t2.text = t1.text;
t1.text = t0.text;

if (arg.lang == "rus") {
// The tests run in sequence and later ones overwrite earlier ones. Health above 25 gets the plain
// day prefix, and health above 0 up to 25 adds the poor-health remark. Health at or below zero
// ends with the plain prefix again, and an overloaded pack drops the prefix altogether, as for the
// overweight warning.
if (arg.i.hp > 25)  t0.text = "[День "+arg.i.day+"]  "+t;
if (arg.i.hp <= 25  &&  arg.i.hp != 0)  t0.text = "[День "+arg.i.day+"]  "+t+" У меня плохое самочувствие."; 
if (arg.i.hp <= 0)  t0.text = "[День "+arg.i.day+"]  "+t;
if (arg.i.w > arg.i.maxw)  t0.text = "" + t;
}
if (arg.lang == "eng") {
if (arg.i.hp > 25) t0.text = "[Day " + arg.i.day + "]  " + t;
if (arg.i.hp <= 25 && arg.i.hp != 0)  t0.text = "[Day " + arg.i.day + "]  " + t + " I have a bad feeling.";
if (arg.i.hp <= 0) t0.text = "[Day " + arg.i.day + "]  " + t;
if (arg.i.w > arg.i.maxw) t0.text = "" + t;
}
}


 /// <summary>
 /// Performs one exploration day for the current language, provided health is above zero, the load
 /// is within maxw and the cooldown is at zero. Otherwise only the overweight note, the lock and
 /// settler rolls or the final death check may run. The Russian and English branches do the same
 /// arithmetic with different text.
 /// </summary>
 public void researchWasteland() {

//==================================== Русский язык ===============================

    if (arg.lang == "rus") {
        if (arg.i.hp > 0) {
            if (arg.i.w <= arg.i.maxw) {
                if (timer == 0) {
                GetComponent<AudioSource>().clip = button;
                GetComponent<AudioSource>().Play();
    

    // Income eases off above 1500 caps. The second test reads the value after the first add, so
    // both can run in one day: 1495 caps gains 10 to 12, passes 1500, then costs 1 health and
    // gains 6 to 10 more.
    if (arg.i.cups <= 1500)  arg.i.cups += r(10,13); //контроль крышек + 
   if (arg.i.cups > 1500) {//контроль крышек -
   arg.i.hp = arg.i.hp - 1;
    arg.i.cups += r(6,11);
    }

// Armour is added back before the day's damage, so the net change is armour minus the loss below.
// Example: armour 3 at location 3 with rad 2 and level 7 loses 0..3 + 3 + 2 + 2 (7/3 in integer
// division), a net change of -4 to -7.
arg.i.hp += arg.myArm.armor; //защитная броня armor
// r's upper bound is exclusive, so level 4 adds 1 to 4 plus the location bonus.
arg.i.cups += r(1,1+arg.i.lvl)+loot[arg.i.loc];  //выпадение крышек
arg.i.hp -= r(0,4)+danger[arg.i.loc]+arg.i.rad+arg.i.lvl/3;  //поддержать опасность радиацией и уровнем

// Only armour with n equal to 3, the suit sold by shopArm.buyArm3, stops the daily 0 or 1 point of
// radiation, which otherwise adds to every later day's damage.
if (arg.myArm.n != 3)  arg.i.rad += r(0,2); // облучение в одежде        
// Experience rises by 14 to 17 plus arg.i.i; hunger and thirst below each drop by 2 or 3.
arg.i.exp += r(14+arg.i.i,18+arg.i.i);   //опыт
arg.i.hung -= r(2,4);     //голод
arg.i.thirst -= r(2,4);     //жажда
// The counter persists in arg.i. On the 46th day after a reset an ad is shown if one is loaded,
// and the counter resets either way, so a missed ad waits another 46 days.
arg.i.ads++;  //счётчик кол-ва исследований пустоши для рекламы
if (arg.haveAds != "No" && arg.i.ads > 45) { //показ рекламы после 45-ти исследований
    if (Advertisement.IsReady()) {
        Advertisement.Show();
    }
    arg.i.ads = 0;
} 
// Costs 3 health when either hunger or thirst is zero or below after today's drop.
if (arg.i.hung <= 0 | arg.i.thirst <= 0) arg.i.hp -= 3;//штраф за голод
        // Each day with ammo spends 7 to 9 rounds and loots caps scaled by the gun's damage; the
        // count is clamped at zero, so 5 rounds become 0.
        if (arg.i.ammo > 0) {//патроны - потеря патронов
        arg.i.ammo -= r(7,10);
        arg.i.cups += r(1, arg.myGun.damage/2);  //мародёрство с убитых патронами
        if (arg.i.ammo < 0) arg.i.ammo = 0;
        }

    // Level-up needs more than 600 times the current level, e.g. over 1200 at level 2. Experience
    // resets to zero rather than carrying over, health is refilled, arg.i.all gains a point, and
    // the level stops at 38.
    if (arg.i.exp > arg.i.lvl*600  &&  arg.i.lvl < 38) {
        arg.i.lvl++;
        arg.i.exp=0;
        arg.i.all++;
        arg.i.hp = arg.i.maxhp;
    
    GetComponent<levelUP>().lvlup();
    GetComponent<messager>().mf("Получен новый уровень");
nd("Я достиг ["+arg.i.lvl+"] уровня! Здоровье восстановлено, я чувствую себя лучше.");
    }

    // r(0,7) yields 0 to 6: 0-3 give a quiet day (4 in 7), 4 a supply find, 5 a fight and 6 a caps
    // find, each 1 in 7. k is reused for the sub-roll, and its new values of 10 and up match none
    // of the later tests, so only one event runs.
    int k = r(0,7);
    if (k == 0 | k == 1 | k == 2 | k == 3)  nd(m0[r(0,m0.Length)]);
    if (k == 4) {
    k = r(10,14);
    // r(1,3) gives 1 or 2; r(1,1) returns 1, so cola and beer always come singly.
    int n10 = r(1,3), n11 = r(1,3), n12 = r(1,1), n13 = r(1,1);

    if (k == 10) { nd(m1[r(0,m1.Length)]+"Консервы ["+n10+"]."); arg.i.canned += n10;}
    if (k == 11) { nd(m1[r(0,m1.Length)]+"Бутылка с водой ["+n11+"]."); arg.i.water += n11;}
    if (k == 12) { nd(m1[r(0,m1.Length)]+"Кола ["+n12+"]."); arg.i.cola += n12;}
    if (k == 13) { nd(m1[r(0,m1.Length)]+"Пиво ["+n13+"]."); arg.i.beer += n13;}
    }
    if (k == 5) {
    k = r(10,12);
    if (k == 10) {nd(m2[r(0,m2.Length)]+e[r(0,e.Length)]+". Получено [1] мутированное мясо.");  arg.i.meat += 1;}
    if (k == 11) nd(m3[r(0,m3.Length)]+e[r(0,e.Length)]+".");
    }
    
    if (k == 6) {
    // Found caps scale with level: level 5 gives 30 to 179.
    k = r(30,(150 + arg.i.lvl*6));
    nd(m4[r(0,m4.Length)]+" Крышки ["+k+"].");
    arg.i.cups += k;
    }
    
    //Смерть
    if (arg.i.hp <= 0f) {
        // Runs mid-day, before the day counter advances; the final note is written and then the
        // whole journal is cleared before the death routine.
        nd("Наверное, это последняя заметка в моем журнале...");
        t0.text = "";
        t1.text = "";
        t2.text = "";
        t3.text = "";
        t4.text = "";
        GetComponent<die>().dieF();
        }
        
    //День + 1 день
    arg.i.day += 1;
    // day_s counts up to 30 and stops there, while day keeps growing.
    if (arg.i.day_s < 30) arg.i.day_s += 1;  //на начало новой недели - это количество дней в календаре

            GetComponent<setl>().noticeOn(); //объявления о новом поселенце
            GetComponent<shopRashodniki>().uploadPrice();  //обновления цен

            // The cooldown shrinks as hunger, thirst and arg.i.a grow: hunger 90, thirst 90 and a
            // 0 give 1.2 - 0.1 - 0.1 = 1.0 seconds. The float divisors keep the fractions from
            // truncating.
            timer = 1.2f-arg.i.hung/900f-arg.i.thirst/900f-arg.i.a/18f;
} // timer==0  - без этого - слишком часто берутся расходники и лут даже с активной пауой

            // These rolls sit outside the cooldown test, so every tap within the weight limit
            // rolls them, even while the timer runs: 1 in 30 for a lock event and 1 in 40 for a
            // new settler.
            if (r(0,30) == 0) GetComponent<breakingLock>().breakEvent();  // !взлом замка - случайное событие
            if (r(0,40) == 0) arg.i.settlers++;; //новый поселенец отклика.

            } else { nd("Слишком тяжело. Рюкзак переполнен."); 
        }
        }
        
    // Runs after the whole branch, whether or not a day passed.
    if (arg.i.hp <= 0) {
        nd("Наверное, это последняя заметка в моем журнале...");
        t0.text = "";
        t1.text = "";
        t2.text = "";
        t3.text = "";
        t4.text = "";
        GetComponent<die>().dieF();
        }
}


//==================================== англ язык ===============================

if (arg.lang == "eng") {
// Same sequence as the Russian branch with English text; any change to the day's arithmetic has to
// be made in both.
if (arg.i.hp > 0) {
                if (arg.i.w <= arg.i.maxw) {
                    if (timer == 0) {
                        GetComponent<AudioSource>().clip = button;
                        GetComponent<AudioSource>().Play();


                        if (arg.i.cups <= 1500) arg.i.cups += r(10, 13); //контроль крышек + 
                        if (arg.i.cups > 1500) {//контроль крышек -
                            arg.i.hp = arg.i.hp - 1;
                            arg.i.cups += r(6, 11);
                        }

                        arg.i.hp += arg.myArm.armor; //защитная броня armor
                        arg.i.cups += r(1, 1 + arg.i.lvl) + loot[arg.i.loc];  //выпадение крышек
                        arg.i.hp -= r(0, 4) + danger[arg.i.loc] + arg.i.rad + arg.i.lvl / 3;  //поддержать опасность радиацией и уровнем

if (arg.myArm.n != 3) arg.i.rad += r(0,2); // облучение в одежде        
                        arg.i.exp += r(14 + arg.i.i, 18 + arg.i.i);   //опыт
                        arg.i.hung -= r(2, 4);     //голод
                        arg.i.thirst -= r(2, 4);     //жажда
                        arg.i.ads++;  //размещение объявлений после нескольких исследований пустоши
                        if (arg.haveAds != "No" && arg.i.ads > 45) {
                            if (Advertisement.IsReady()) {
                                Advertisement.Show();
                            }
                            arg.i.ads = 0;
                        }

                        if (arg.i.hung <= 0 | arg.i.thirst <= 0) arg.i.hp -= 3;//штраф за голод
                        if (arg.i.ammo > 0) {//патроны - потеря патронов
                            arg.i.ammo -= r(7, 10);
                            arg.i.cups += r(1, arg.myGun.damage / 2);  //мародёрство с убитых патронами
                            if (arg.i.ammo < 0) arg.i.ammo = 0;
                        }


                        if (arg.i.exp > arg.i.lvl * 600 && arg.i.lvl < 38) {
                            arg.i.lvl++;
                            arg.i.exp = 0;
                            arg.i.all++;
                            arg.i.hp = arg.i.maxhp;
                            GetComponent<levelUP>().lvlup();
                            GetComponent<messager>().mf("Level UP");
                            nd("I reached [" + arg.i.lvl + "] level! Health restored, I feel better");
                        }

                        int k = r(0, 7);

                        if (k == 0 | k == 1 | k == 2 | k == 3) nd(m0ENG[r(0, m0ENG.Length)]);


                        if (k == 4) {
                            k = r(10, 14);
                            int n10 = r(1, 3), n11 = r(1, 3), n12 = r(1, 1), n13 = r(1, 1);

                            if (k == 10) { nd(m1ENG[r(0, m1ENG.Length)] + "Canned [" + n10 + "]."); arg.i.canned += n10; }
                            if (k == 11) { nd(m1ENG[r(0, m1ENG.Length)] + "Bottle water [" + n11 + "]."); arg.i.water += n11; }
                            if (k == 12) { nd(m1ENG[r(0, m1ENG.Length)] + "Atom-Cola [" + n12 + "]."); arg.i.cola += n12; }
                            if (k == 13) { nd(m1ENG[r(0, m1ENG.Length)] + "Beer [" + n13 + "]."); arg.i.beer += n13; }
                        }



                        if (k == 5) {
                            k = r(10, 12);
                            if (k == 10) { nd(m2ENG[r(0, m2ENG.Length)] + eENG[r(0, eENG.Length)] + ". Obtained  [1] mutated meat."); arg.i.meat += 1; }
                            if (k == 11) nd(m3ENG[r(0, m3ENG.Length)] + eENG[r(0, eENG.Length)] + ".");
                        }

                        if (k == 6) {
                            k = r(30, (150 + arg.i.lvl * 6));
                            nd(m4ENG[r(0, m4ENG.Length)] + " Caps [" + k + "].");
                            arg.i.cups += k;
                        }


                        //Смерть
                        if (arg.i.hp <= 0f) {
                            nd("Probably, this is the last note in my journal...");
                            t0.text = "";
                            t1.text = "";
                            t2.text = "";
                            t3.text = "";
                            t4.text = "";
                            GetComponent<die>().dieF();
                        }

                        //День + 1 день
                        arg.i.day += 1;
                        if (arg.i.day_s < 30) arg.i.day_s += 1;  //на начало новой недели - это количество дней в календаре

                        GetComponent<setl>().noticeOn(); //объявления о новом поселенце
                        GetComponent<shopRashodniki>().uploadPrice();  //обновления цен

                        timer = 1.2f - arg.i.hung / 900f - arg.i.thirst / 900f - arg.i.a / 18f;
                    } // timer==0  - без этого - слишком часто берутся расходники и лут даже с активной пауой

                    if (r(0, 30) == 0) GetComponent<breakingLock>().breakEvent();  // !взлом замка - случайное событие
                    if (r(0, 40) == 0) arg.i.settlers++;; //новый поселенец 

                } else {
                    nd("Very hard. The backpack is full.");
                }
            }

            if (arg.i.hp <= 0f) {
                nd("Probably, this is the last note in my journal...");
                t0.text = "";
                t1.text = "";
                t2.text = "";
                t3.text = "";
                t4.text = "";
                GetComponent<die>().dieF();
            }
}

} //-------- поиск













//============================================остальные методы

public void touchButton() {
// Plays the button clip without changing any state.
GetComponent<AudioSource>().clip = button;
    GetComponent<AudioSource>().Play();
}

/// <summary>
/// Wraps UnityEngine.Random.Range for integers. The upper bound is exclusive, so r(0,7) returns 0
/// to 6 and r(0, array.Length) is always a valid index; when both bounds are equal it returns that
/// value.
/// </summary>
private int r (int a, int b) {
    return UnityEngine.Random.Range(a, b);
}

//таймер

private void timerF() {
// Turning the object off and on makes Unity run OnDisable and then OnEnable on its components.
tObj.SetActive(false);
tObj.SetActive(true);
}
 void OnApplicationQuit() {
    
        // Saves all five journal lines under keys t0 to t4; Start reads back only t1 to t4 and
        // puts the help text in t0.
        PlayerPrefs.SetString("t0", t0.text);
        PlayerPrefs.SetString("t1", t1.text);
        PlayerPrefs.SetString("t2", t2.text);
        PlayerPrefs.SetString("t3", t3.text);
        PlayerPrefs.SetString("t4", t4.text);
   
}
}
//конец
