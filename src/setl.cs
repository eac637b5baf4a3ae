/*
 * Runs the settlement screen. A slider picks the settlers' activity, which is written into
 * arg.i.settlersDo each fixed update. plus and minus assign settlers to four roles, and the free
 * count is derived from them. From day 30 of a cycle noticeOn shows a payout preview, and nagrada
 * pays caps and restarts the cycle.
 */
using UnityEngine;
using UnityEngine.UI;

public class setl : MonoBehaviour
{
    public Slider sliderDo;
    public Text[] t;
    public GameObject prize;
    public GameObject noticeAlarm;
    public GameObject notice;
    /// <summary>
    /// Recomputed in FixedUpdate, so plus checks the value from the latest tick rather than a fresh
    /// count.
    /// </summary>
    private int freeSettlers;
    private string[] settlersDo = { "Земледелие", "Мародёрство", "Рейдерство" };
    private string[] settlersDoEng = { "Agriculture", "Marauding", "Raiding" };
    /// <summary>
    /// Acts only once day_s passes 29. It then shows the notice and writes in t[7] the same amount
    /// nagrada will pay.
    /// </summary>
    public void noticeOn()
    {
        if (arg.i.day_s > 29)
        {
            noticeAlarm.SetActive(true);
            notice.SetActive(true);
            if (arg.i.settlersDo == 0)
            {
                // Farming pays 8 per settler. Marauding pays 4 per settler plus 4 per trader.
                // Raiding pays 2 per settler plus 4 per damage and 2 per defence settler, so 10
                // settlers with 3 damage and 2 defence give 20+12+4=36.
                t[7].text = "" + arg.i.settlers * 8;
            }
            if (arg.i.settlersDo == 1)
            {
                t[7].text = "" + (arg.i.settlers * 4 + arg.i.trade_settlers * 4);
            }
            if (arg.i.settlersDo == 2)
            {
                t[7].text = "" + (arg.i.settlers * 2 + arg.i.damage_settlers * 4 + arg.i.defence_settlers * 2);
            }
        }
    }
    void Start()
    {
        // Loads the saved activity into the slider before FixedUpdate begins copying the slider
        // back into arg.i.settlersDo.
        sliderDo.value = arg.i.settlersDo;
        if (arg.i.settlersDo == 0)
        {
            t[7].text = "" + arg.i.settlers * 8;
        }
        if (arg.i.settlersDo == 1)
        {
            t[7].text = "" + (arg.i.settlers * 4 + arg.i.trade_settlers * 4);
        }
        if (arg.i.settlersDo == 2)
        {
            t[7].text = "" + (arg.i.settlers * 2 + arg.i.damage_settlers * 4 + arg.i.defence_settlers * 2);
        }
    }
    void FixedUpdate()
    {
        // The slider value is truncated to an int and used to index the three name arrays, so its
        // range must stay within 0 to 2.
        arg.i.settlersDo = (int)sliderDo.value;
        t[1].text = "" + arg.i.damage_settlers + "";
        t[2].text = "" + arg.i.defence_settlers + "";
        t[3].text = "" + arg.i.food_settlers + "";
        t[4].text = "" + arg.i.trade_settlers + "";
        // With 10 settlers and roles of 2, 1, 3 and 0, four are free, shown as 4/10.
        freeSettlers = arg.i.settlers - arg.i.damage_settlers - arg.i.defence_settlers - arg.i.food_settlers - arg.i.trade_settlers;
        t[0].text = "" + freeSettlers + "/" + arg.i.settlers + "";
        t[5].text = settlersDo[arg.i.settlersDo];
        t[6].text = "" + arg.i.day_s + "/30";
        if (arg.lang == "eng")
        {
            t[5].text = settlersDoEng[arg.i.settlersDo];
        }
    }
    public void plus(int k)
    {
        // A role gains one only while a settler is free. Any k outside 0 to 3 changes nothing but
        // still plays the sound.
        if (k == 0 && freeSettlers >= 1 && arg.i.settlers > arg.i.damage_settlers)
        {
            arg.i.damage_settlers += 1;
        }
        if (k == 1 && freeSettlers >= 1 && arg.i.settlers > arg.i.defence_settlers)
        {
            arg.i.defence_settlers += 1;
        }
        if (k == 2 && freeSettlers >= 1 && arg.i.settlers > arg.i.food_settlers)
        {
            arg.i.food_settlers += 1;
        }
        if (k == 3 && freeSettlers >= 1 && arg.i.settlers > arg.i.trade_settlers)
        {
            arg.i.trade_settlers += 1;
        }
        GetComponent<sounds>().knock();
    }
    public void minus(int k)
    {
        // Each role stops at zero on removal.
        if (k == 0 && arg.i.damage_settlers >= 1)
        {
            arg.i.damage_settlers -= 1;
        }
        if (k == 1 && arg.i.defence_settlers >= 1)
        {
            arg.i.defence_settlers -= 1;
        }
        if (k == 2 && arg.i.food_settlers >= 1)
        {
            arg.i.food_settlers -= 1;
        }
        if (k == 3 && arg.i.trade_settlers >= 1)
        {
            arg.i.trade_settlers -= 1;
        }
        GetComponent<sounds>().knock();
    }
    /// <summary>
    /// Hides the notice, resets day_s and pays by the same formula as the preview. It does not
    /// check day_s itself, so the notice buttons gate it.
    /// </summary>
    public void nagrada () {
        notice.SetActive(false);
        noticeAlarm.SetActive(false);
        arg.i.day_s = 0;
        GetComponent<sounds>().buy();
        if (arg.i.settlersDo == 0)
        {
            arg.i.cups += arg.i.settlers * 8;
        }
        if (arg.i.settlersDo == 1)
        {
            arg.i.cups += arg.i.settlers * 4 + arg.i.trade_settlers * 4;
        }
        if (arg.i.settlersDo == 2)
        {
            arg.i.cups += (arg.i.settlers * 2 + arg.i.damage_settlers * 4 + arg.i.defence_settlers * 2);
        }
    }
}
