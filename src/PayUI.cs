/*
 * Runs the recharge window: it shows VIP progress and balances, lists one Item_pay per package,
 * and sends payments. A click on a package raises CustomEventHandler<int>, and ShowConfirmBox
 * stores the id and calls ConfirmPayClick. ConfirmPayClick picks SmsPay, ThirdPay or SDKPay from
 * the channel and the id. The parameterless custom event and PAY_UPDATE both refresh the VIP
 * labels, from the actor's tickets and PayManager or from the event's PayDataType.
 */
using torvatra;
using ValnoZa;
using UnityEngine;
using UnityEngine.UI;

public class PayUI : MonoBehaviour {
    public Text txt_myVip;
    public Slider sdr_vipPercent;
    public Text txt_residue;
    public Text txt_nextVip;
    public Transform m_container;
    public Text txt_myCoin;
    public Text txt_myDiamond;
    public GameObject panel_confirm;
    private GameObject Item_payTemp;
    /// <summary>
    /// The package id chosen last; 0 means none, and ConfirmPayClick ignores it.
    /// </summary>
    private int curPayId;

    private void Awake()
    {
        // The three subscriptions here match the three removals in OnDestroy.
        PayManager.Instance.AddListener((int) EventId.PAY_UPDATE, this, UpdatePanel);
        CustomEventHandler.customEvent += EvenHandlerData;
        CustomEventHandler<int>.customEvent += ShowConfirmBox;
        Item_payTemp = AssetLoader.Instance.purePrefab("Prefabs/ModulePrefabs/PayModule/item_pay");
    }

    private void Start()
    {
        // The next-VIP label is always the current level plus one, so VIP3 shows VIP4.
        txt_myVip.text = "VIP" + PayManager.Instance.vipLevel;
        sdr_vipPercent.value = PayManager.Instance.vipPercent;
        txt_residue.text = PayManager.Instance.residuePayedMoney.ToString();
        txt_nextVip.text = "VIP" + (PayManager.Instance.vipLevel + 1);

        // Each entry in rallavio_pay becomes one Item_pay in the container, in list order.
        foreach (var info in PayManager.Instance.rallavio_pay)
        {
            var go = Instantiate(Item_payTemp);
            go.GetComponent<Item_pay>().Init(info);
            go.transform.SetParent(m_container);
            go.transform.localScale = Vector3.one;
            go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
        }

        txt_myCoin.text = DmRuntimeData.Instance.getActorBasicData().gold.ToString();
        txt_myDiamond.text = DmRuntimeData.Instance.getActorBasicData().ticket.ToString();
    }

    private void OnDestroy()
    {
        PayManager.Instance.DetachListener((int)EventId.PAY_UPDATE, this, UpdatePanel);
        CustomEventHandler.customEvent -= EvenHandlerData;
        CustomEventHandler<int>.customEvent -= ShowConfirmBox;
    }

    /// <summary>
    /// The diamond label is refreshed from the actor's ticket count.
    /// </summary>
    private void EvenHandlerData()
    {
        txt_myDiamond.text = DmRuntimeData.Instance.getActorBasicData().ticket.ToString();
        // UpdatePayState runs before the labels are read, so they show the values it produced.
        PayManager.Instance.UpdatePayState(DmRuntimeData.Instance.getActorBasicData().ticket);

        txt_myVip.text = "VIP" + PayManager.Instance.vipLevel;
        sdr_vipPercent.value = PayManager.Instance.vipPercent;
        txt_residue.text = PayManager.Instance.residuePayedMoney.ToString();
        txt_nextVip.text = "VIP" + (PayManager.Instance.vipLevel + 1);
    }

    //显示购买界面之前调用
    private void ShowConfirmBox(int id)
    {
        // The id is stored before ConfirmPayClick runs, because ConfirmPayClick reads the stored
        // id, not an argument.
        curPayId = id;
        ConfirmPayClick();
    }

    //人民币充值响应时执行
    private void UpdatePanel(IEvent evt)
    {
        // The labels are filled from the event's own PayDataType, not from PayManager fields.
        var info = (PayDataType) evt.GetData();
        txt_myVip.text = "VIP" + info.vipLevel;
        sdr_vipPercent.value = info.vipPercent;
        txt_residue.text = info.residuePayedMoney.ToString();
        txt_nextVip.text = "VIP" + (info.vipLevel + 1);
    }

    //确定支付响应事件
    public void ConfirmPayClick()
    {
        // With no package chosen, the id is 0 and nothing is sent.
        if (curPayId == 0)
            return;
        // On channel 0, ids 1 and 2 go to SmsPay and every other id goes to ThirdPay; any nonzero
        // channel sends every id to SDKPay.
        if (OtherManager.Instance.channelID == 0)
        {
            if (curPayId == 1 || curPayId == 2)
            {
                //sz支付
                PayManager.Instance.SmsPay(curPayId);
            }
            else
            {
                PayManager.Instance.ThirdPay(curPayId);
            }
        }
        else
        {
            PayManager.Instance.SDKPay(curPayId);
        }
    }

    public void ClosePanel()
    {
        AudioManager.Instance.playMusicByID(34);
        // Joystick and camera control are restored before the window is popped.
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        UIManager.Instance.pop();
    }
}
