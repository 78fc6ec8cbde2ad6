/*
 * Drives one reward box on the achievement panel. Init takes the box's server info and sets the
 * button, animator and effect to match its state. A click sends a take-award request for this
 * box's index. CompleteTake then listens on the shared panel event; on the take-award response it
 * shows myInfo's award list, marks the box opened and unsubscribes. Init must run after Awake,
 * which caches the Button and Animator that SetBoxState uses, and before any click, since
 * CompleteTake reads myInfo.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;

public class AchievementBox : MonoBehaviour {

    public int index = 0;

    public GameObject effect;

    private Button myButton;
    private Animator ani;
    private AchievementBoxInfo myInfo;

    void Awake()
    {
        myButton = GetComponent<Button>();
        ani = GetComponent<Animator>();
    }

    void OnDestroy()
    {
        // The panel event is static, so without this a destroyed box would stay subscribed.
        TorvatraCustomEvent.UpdatePanelEvent -= CompleteTake;
    }

    public void Init(torvatra.AchievementBoxInfo info)
    {
        myInfo = info;
        SetBoxState(info.boxType);
    }

    /// <summary>
    /// CompleteTake stays subscribed until a take-award response comes in or the box is destroyed.
    /// Any other command shows the error text and leaves it subscribed.
    /// </summary>
    public void OnPointerClick()
    {
        // Removing first keeps repeated clicks from adding CompleteTake more than once.
        TorvatraCustomEvent.UpdatePanelEvent -= CompleteTake;
        TorvatraCustomEvent.UpdatePanelEvent += CompleteTake;

        //发送请求
        ReqTakeAchievementAward req = new ReqTakeAchievementAward();
        req.boxIndex = index;
        NetEngine.Instance.SendMsg<ReqTakeAchievementAward>((ushort)ClientCmd.CMD_REQ_TAKE_ACHIEVEMENT_AWARD, req);
    }

    /// <summary>
    /// AchievementManager raises the panel event with the take-award command and a null msg on
    /// success, so this uses its own stored myInfo rather than msg.
    /// </summary>
    void CompleteTake(ClientCmd cmd, object msg)
    {
        switch (cmd)
        {
            case ClientCmd.CMD_RES_TAKE_ACHIEVEMENT_AWARD:
                {
                    OtherManager.Instance.ShowAwardBox(myInfo.awardList);

                    SetBoxState(AchievementBoxInfo.enBoxType.enBoxType_HasOpen);

                    TorvatraCustomEvent.UpdatePanelEvent -= CompleteTake;
                }
                break;
            default:
                {
                    MoveTextManager.Instance.Add2DTextDefault("消息有误！", 1.0f);
                }
                break;
        }
    }

    void SetBoxState(torvatra.AchievementBoxInfo.enBoxType state)
    {
        switch (state)
        {
            // Normal and HasOpen give the same look, and only CanOpen makes the box clickable and
            // animated; any other value leaves the box as it was.
            case AchievementBoxInfo.enBoxType.enBoxType_Normal:
                {
                    myButton.interactable = false;
                    ani.enabled = false;
                    effect.SetActive(false);
                }
                break;
            case AchievementBoxInfo.enBoxType.enBoxType_CanOpen:
                {
                    myButton.interactable = true;
                    ani.enabled = true;
                    effect.SetActive(true);
                }
                break;
            case AchievementBoxInfo.enBoxType.enBoxType_HasOpen:
                {
                    myButton.interactable = false;
                    ani.enabled = false;
                    effect.SetActive(false);
                }
                break;
        }
    }
}
