/*
 * Overlay that darkens its image toward translucent black after half a second. After five minutes
 * it shows a connection-timeout message box with reconnect and quit options, and hides the
 * overlay.
 */
using UnityEngine;
using UnityEngine.UI;

public class StandBy : MonoBehaviour {

    public Image image;//用作加载时管制用户控制的图片
    private float startTime;

    private Color color = new Color32(0, 0, 0, 180);

    void Start()
    {
        startTime = Time.time;
    }

    void Update()
    { 
        if (Time.time - startTime > 0.5f)
        {
            if (image.color != color)
                image.color = Color.Lerp(image.color, color, 0.15f);

            // Measured from Start; the check sits inside the half-second branch, which is always
            // true by then.
            if (Time.time - startTime > 300f)
            {
                UIManager.Instance.showMessageBox("网络链接超时", "重新连接", "退出游戏", EnterServerState.Instance.FailResetHandle);
                UIManager.Instance.hideStandBy();
            }
        } 
    }
}
