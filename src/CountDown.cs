/*
 * Counts down a number of seconds given to Init and then destroys its own object. Each frame,
 * Update works out the time left from Time.time. Whenever the rounded-up whole second changes, it
 * plays a sound chosen by mainIndex, writes the number to waitTimeText and swaps NumImage to the
 * matching sprite, using the separate Num10 image for 10. fillImage shows the fraction of time
 * left. RoundOver shows info1 for index 1 and info2 for any other index.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ValnoZa;

/// <summary>
/// 倒计时
/// </summary>
public class CountDown : MonoBehaviour
{
    public Text waitText;
    public Image fillImage;
    public Text waitTimeText;
    private float startTime;
    private float waitTime;
    private bool isStart;
    /// <summary>
    /// The last whole second shown. It starts at 0, so the first tick after Init normally refreshes
    /// the display.
    /// </summary>
    private int last;
    public Sprite[] numText;
    public Image NumImage;
    public Image info1;
    public Image info2;
    public Image Num10;
    private int mainIndex = 3;

    public void Init(float wt, string s = "", int index = 3)
    {
        startTime = Time.time;
        if (waitText)
        {
            waitText.text = s;
        }
        waitTime = wt;
        isStart = true;
        mainIndex = index;
    }

    public void RoundOver(int index)
    {
        if (index == 1)
        {
            info1.gameObject.SetActive(true);
            info2.gameObject.SetActive(false);
        }
        else
        {
            info1.gameObject.SetActive(false);
            info2.gameObject.SetActive(true);
        }
    }
    void Update()
    {
        if (isStart)
        {

            // Until Init sets isStart, Update does nothing. Once the elapsed time passes waitTime,
            // the whole object is destroyed.
            if (Time.time - startTime > waitTime)
            {
                Destroy(gameObject);
            }
            else
            {
                float r = waitTime - (Time.time - startTime);
                // Rounding up means 2.3 seconds left shows 3, and the number changes as each whole
                // second passes.
                int rr = Mathf.CeilToInt(r);
                if (rr != last)
                {
                    if (mainIndex == 1)
                    {
                        // Sound 37 plays for mainIndex 1 and sound 40 for mainIndex 2. The default
                        // of 3 plays no sound.
                        AudioManager.Instance.playMusicByID(37);
                    }
                    else if (mainIndex == 2)
                    {
                        AudioManager.Instance.playMusicByID(40);
                    }
                    waitTimeText.text = rr.ToString();
                    last = rr;
                    // 新写法 替换NumberText文字
                    if (NumImage != null)
                    {
                        // numText is indexed by the value minus one, so it needs at least as many
                        // entries as the largest value shown. With 10 seconds left, index 9 is
                        // assigned but NumImage is hidden and Num10 is shown instead.
                        NumImage.sprite = numText[rr - 1];
                        if (rr == 10)
                        {
                            if (Num10 != null)
                            {
                                Num10.gameObject.SetActive(true);
                            }
                            NumImage.gameObject.SetActive(false);
                        }
                        else
                        {
                            if (Num10 != null)
                            {
                                Num10.gameObject.SetActive(false);
                            }
                            NumImage.gameObject.SetActive(true);
                        }
                    }

                }
                if (fillImage != null)
                {
                    // Example: with waitTime 5 and 2 s elapsed, r is 3 and fillAmount is 0.6.
                    fillImage.fillAmount = r / waitTime;
                }
            }
        }
    }

}
