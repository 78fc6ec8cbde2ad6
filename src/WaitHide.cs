/*
 * Countdown overlay that destroys its own GameObject once waitTime seconds have passed after Init.
 * Init must run first, because Update does nothing until isStart is set. Each frame shows the
 * remaining whole seconds, rounded up, and a fill that shrinks toward zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaitHide : MonoBehaviour
{

    //显示文字
    public Text waitText;
    //显示倒计时图片
    public Image fillImage;
    // 显示倒计时文字
    public Text waitTimeText;
    // 倒计时的时间
    private float startTime;
    private float waitTime;
    private bool isStart;

    private int last;

    // 倒计时数字放在Canvas
    public Sprite[] numText;
    // 倒计时数字放在Canvas内容
    public Image NumImage;


    public void Init(float wt, string s = "")
    {
        startTime = UnityEngine.Time.time;
        if (waitText)
        {
            waitText.text = s;
        }

        waitTime = wt;
        isStart = true;

    }

    void Update()
    {
        if (isStart)
        {
            if (UnityEngine.Time.time - startTime > waitTime)
            {
                Destroy(this.gameObject);
            }
            else
            {
                float value = waitTime - (UnityEngine.Time.time - startTime);
                // Example: waitTime 3 with 0.4 seconds elapsed gives value 2.6, n 3, fill about
                // 0.87, and sprite numText[2].
                int n = (int)Mathf.CeilToInt(value);

                // last starts at 0, so the first frame with n of 1 or more always updates the
                // display. Only 1 to 5 have sprites.
                if (n != last)
                { // 显示数字
                    waitTimeText.text = n.ToString();
                    // 每秒显示一个倒计时秒数
                    last = n;
                    if (n >= 1 && n <= 5)
                    {
                        NumImage.sprite = numText[n - 1];
                    }


                }
                if (fillImage != null)
                {
                    fillImage.fillAmount = (value) / waitTime;
                }
            }
        }
    }
}
