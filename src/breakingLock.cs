/*
 * Runs a lock-picking minigame. FixedUpdate sweeps a slider back and forth between 0 and 100, with
 * a step that shrinks as agility rises. breakLock stops the sweep and judges the slider position,
 * and on success it awards random caps. One second later the panel closes and the hero reappears.
 */
using UnityEngine;
using UnityEngine.UI;

public class breakingLock : MonoBehaviour {
    public GameObject breakPanel;
    public GameObject hero;
    public AudioClip clip0;
    public AudioClip clip1;

    /// <summary>
    /// Sweep state, held as one of three strings: moving up, moving down, or stopped after an
    /// attempt.
    /// </summary>
    private string kuda = "Вправо";
    private float timer = 0.001f;
    public Slider breakSlider;
    void Start()
    {
        breakSlider.value = 0;
    }
    void FixedUpdate()
    {
        if (timer >= 0)
        {
            timer -= Time.deltaTime;
        }
        if (timer < 0)
        {
            // Step size is 2.7 minus agility/10, so agility 5 gives a step of 2.2.
            float i = arg.i.a / 10f;
            if (kuda == "Вправо")
            {
                timer = 0.001f;
                breakSlider.value += 2.7f-i;
                // The turn happens only on an exact 100 or 0, which relies on the Slider clamping
                // its value at those ends.
                if (breakSlider.value == 100)
                {
                    kuda = "Влево";
                }
            }
            // Both checks run in the same tick, so on the turn tick the value steps up to 100 and
            // then straight back down.
            if (kuda == "Влево")
            {
                timer = 0.001f;
                breakSlider.value -= 2.7f-i;
                if (breakSlider.value == 0)
                {
                    kuda = "Вправо";
                }
            }
            // Reached only after breakLock sets timer to 1, so the result stays visible for about
            // a second. The slider value itself is not reset.
            if (kuda == "Стоп")
            {
                timer = 0.001f;
                kuda = "Вправо";
                breakPanel.SetActive(false);
                hero.SetActive(true);
            }
        }
    }
    public void breakLock()
    {
        kuda = "Стоп";
        timer = 1;
        // The success window is strictly between 44.5 and 53. The int Range excludes its max, so
        // at level 10 the reward is 90 to 179 caps.
        if (breakSlider.value > 44.5f && breakSlider.value < 53f)
        {
            print("Взломано");
            GetComponent<AudioSource>().clip = clip0;
            GetComponent<AudioSource>().Play();
            int i = Random.Range(90, 150 + arg.i.lvl * 3);
            arg.i.cups += i;
            if (arg.lang == "rus")
            {
                GetComponent<research>().nd("Я успешно взломал этот замок. Крышки [" + i + "].");
            }
            else
            {
                GetComponent<research>().nd("I successfully cracked this lock. Caps [" + i + "].");
            }
        }
        else
        {
            GetComponent<AudioSource>().clip = clip1;
            GetComponent<AudioSource>().Play();
            if (arg.lang == "rus")
            {
                GetComponent<research>().nd("Этот замок мне не по зубам.");
            }
            else
            {
                GetComponent<research>().nd("This lock is too good for me.");
            }
        }
    }
    public void breakEvent()
    {
        breakPanel.SetActive(true);
        hero.SetActive(false);
    }
}
