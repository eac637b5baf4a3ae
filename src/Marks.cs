/*
 * Runs a one-to-five star rating panel. Each markN handler stores the mark, shows a verdict in t1
 * for the language in arg.lang, then calls Upload to recolor the stars. rate then acts on the
 * stored mark: it shows a thank-you through the research component, opens the store listing for
 * high marks, sets arg.timerRate and closes the panel. rateObjTrue opens the panel, and a language
 * other than rus or eng leaves t1 unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Marks : MonoBehaviour {
    public GameObject rateObj;
    public GameObject[] star;
    public Text t0;
    public Text t1;
    public int mark = 5;
    private int i;
	/// <summary>
	/// Dims each star to a translucent tint, then makes the first mark stars opaque. With five
	/// stars and mark 3, indices 0 to 2 are solid and 3 to 4 are faint. Assumes mark is no larger
	/// than star.Length.
	/// </summary>
	void Upload () {
        for (i = 0; i < star.Length; i++)
        {
            star[i].GetComponent<Image>().color = new Color(162f / 255f, 1f, 1f, 70f / 255f);
        }
        for (i = 0; i < mark; i++)
        {
            star[i].GetComponent<Image>().color = new Color(162f / 255f, 1f, 1f, 1);
        }
    }
    
    public void mark1() {
        mark = 1;
        if (arg.lang == "rus")
        {
            t1.text = "Это какой-то кошмар";
        }
        if (arg.lang == "eng")
        {
            t1.text = "Very bad";
        }
        Upload();
	}
    public void mark2()
    {
        mark = 2;
        if (arg.lang == "rus")
        {
            t1.text = "Плохо";
        }
        if (arg.lang == "eng")
        {
            t1.text = "Bad";
        }
        Upload();
    }
    public void mark3()
    {
        mark = 3;
        if (arg.lang == "rus")
        {
            t1.text = "Сойдет";
        }
        if (arg.lang == "eng")
        {
            t1.text = "So-so";
        }
        Upload();
    }
    public void mark4()
    {
        mark = 4;
        if (arg.lang == "rus")
        {
            t1.text = "Хорошо";
        }
        if (arg.lang == "eng")
        {
            t1.text = "Good";
        }
        Upload();
    }
    public void mark5()
    {
        mark = 5;
        if (arg.lang == "rus")
        {
            t1.text = "Отлично";
        }
        if (arg.lang == "eng")
        {
            t1.text = "Excellent";
        }
        Upload();
    }
    public void rateObjTrue()
    {
        rateObj.SetActive(true);
    }
    /// <summary>
    /// Marks 1 to 3 only show a thank-you. Marks 4 and 5 also open the store listing before it. Any
    /// non-rus language gets the English text here.
    /// </summary>
    public void rate () {
        if (mark < 4)
        {
            if (arg.lang == "rus")
            {
                GetComponent<research>().nd("Спасибо за ваш отзыв :)");
            }
            else
            {
                GetComponent<research>().nd("Thanks for your feedback :)");
            }
        }
        if (mark >= 4) {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.Belraria.PocketSurvivor");
            if (arg.lang == "rus")
            {
                GetComponent<research>().nd("Спасибо тебе за отзыв! Расскажи о игре своим друзьям. Спасибо! :)");
            }
            else
            {
                GetComponent<research>().nd("Thank you for your feedback! Tell us about the game to your friends. Thank you! :)");
            }
        }
        // Stored after either branch, so the panel, the timer value and offTrader are handled the
        // same way whatever the mark.
        arg.timerRate = -2;

        rateObj.SetActive(false);
        GetComponent<SceneController>().offTrader();
    }
}
