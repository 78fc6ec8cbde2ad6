/*
 * Unity button handlers: ThirdPay passes the configured index to PayManager. SmsPay plays sound
 * 33, disables joystick and camera input, then pushes the Pay UI.
 */
using UnityEngine;

public class PayBtn : MonoBehaviour {

    public int index = 1;

    public void ThirdPay()
    {
        PayManager.Instance.ThirdPay(index);
    }

    public void SmsPay()
    {
        AudioManager.Instance.playMusicByID(33);
        MoveJoystickController.Instance.EnableMoveJoystick(false);
        MoveJoystickController.Instance.EnableCameraController(false);
        UIManager.Instance.push("Pay", "Prefabs/ModulePrefabs/PayModule/PayUI", null);
    }
}
