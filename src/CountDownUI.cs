/*
 * Shows a two-slot countdown built from digit sprites. Init stores the start value, looks up the
 * Number1 and Number2 children and draws the first number. FixedUpdate then subtracts the fixed
 * timestep each tick and calls showNumber, and it stops once time has gone below zero. showNumber
 * redraws the slots when the rounded-up second changes. In the last tenth of each second it also
 * briefly shrinks the digit that is about to change, or both slots at 10.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ValnoZa;

public class CountDownUI : MonoBehaviour
{

    public Sprite[] sprites;
    public Image Number1;
    public Image Number2;
    public string soundName;
    float time;
    public bool startCountDown = false;
    Vector3 normalScale = new Vector3(1.0f, 1.0f, 1.0f);
    Vector3 shrinkScale = new Vector3(0.9f, 0.9f, 0.9f);

    //*** record current info .***.***
    int currentNumber = 15;

    // Use this for initialization
    void Start()
    {
        Number1 = transform.FindChild("Number1").GetComponent<Image>();
        Number2 = transform.FindChild("Number2").GetComponent<Image>();
    }

    void FixedUpdate()
    {

        if (startCountDown)
        {

            if (time < 0)
            {
                // The tick that took time below zero has already drawn 0, because the ceiling of a
                // small negative is 0. The display therefore ends on 0 before this check stops the
                // countdown.
                startCountDown = false;
                return;
            }

            time -= Time.fixedDeltaTime;
            showNumber(time);
        }

    }
    //*** init function .***.***
    public void Init(int t)
    {
        time = t;

        currentNumber = t;

        // The children are looked up again here so that Init works even when it is called before
        // Start has run.
        Number1 = transform.FindChild("Number1").GetComponent<Image>();
        Number2 = transform.FindChild("Number2").GetComponent<Image>();
        NumberToImage(currentNumber);

        startCountDown = true;

    }

    void showNumber(float time)
    {

        // Example: at time 4.05, i is 5 and f minus time is 0.95, so per is 0.5 and the scale is
        // 0.95. As time nears 4.0, per falls to 0 and the scale returns to normal.
        int i = Mathf.CeilToInt(time);
        float f = (float)i;
        if (f - time >= 0.9f)
        {

            float per = (1.0f - (f - time)) / 0.1f;
            if (i == 10)
            {
                Number1.rectTransform.localScale = Vector3.Lerp(normalScale, shrinkScale, per);
                Number2.rectTransform.localScale = Vector3.Lerp(normalScale, shrinkScale, per);
            }
            else
            {
                Number2.rectTransform.localScale = Vector3.Lerp(normalScale, shrinkScale, per);
            }
        }

        if (i != currentNumber)
        {
            NumberToImage(i);
            currentNumber = i;
        }

    }

    void NumberToImage(int t)
    {
        // Example: 15 uses sprites[1] and sprites[5], while 7 uses sprites[0] and sprites[7]. The
        // reset to normalScale undoes any shrink left by showNumber.
        if (t >= 10)
        {
            Number2.rectTransform.localScale = normalScale;
            Number1.overrideSprite = sprites[1];
            Number2.overrideSprite = sprites[t - 10];
        }
        else
        {
            Number1.rectTransform.localScale = normalScale;
            Number2.rectTransform.localScale = normalScale;
            Number1.overrideSprite = sprites[0];
            Number2.overrideSprite = sprites[t];
        }
    }
}
