/*
 * Shows a recharge activity's text; IntoPayPanel disables joystick and camera control, closes this
 * UI and opens the Pay panel.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class Recharge : MonoBehaviour
{

    public Text txt_content;
    private uint activityID;

    public void Init(uint id, string content)
    {
        this.activityID = id;
        txt_content.text = content;
    }

    public void IntoPayPanel()
    {
        MoveJoystickController.Instance.EnableMoveJoystick(false);
        MoveJoystickController.Instance.EnableCameraController(false);
        UIManager.Instance.pop();  //关闭当前界面
        UIManager.Instance.push("Pay", "Prefabs/ModulePrefabs/PayModule/PayUI", null);  //打开充值界面
    }

}
