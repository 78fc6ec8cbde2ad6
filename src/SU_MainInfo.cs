/*
 * Drives the guild's main info panel. On enable it shows or hides the officer buttons by the
 * cached duty and requests the guild info. SetUIMsg then fills the labels from the reply. Later
 * server results reach UpdatePanel, which edits those labels in place and parses them back as
 * numbers. The displayed texts therefore act as the live state for level, honor and contribution.
 * The methods wired to the panel's buttons send requests for editing the notice, upgrading,
 * donating gold, raising one's own duty and taking the experience bonus, and they keep a
 * one-minute cooldown on notice edits.
 */
using torvatra;
using ValnoZa;
using System;
using UnityEngine;
using UnityEngine.UI;

public class SU_MainInfo : MonoBehaviour
{
    public Button btn_editNotice;
    public Button btn_upLevel;
    public Button btn_upDuty;

    #region UI
    //基本信息
    public Text m_noticeBody;
    public Text m_name;
    public Text m_scale;
    public Text m_chairman;
    public Text m_honor;
    public Text m_level;
    public Text m_contribution;
    public Text m_myContribution;
    public Text m_myDuty;
    public Text m_upLevelDes;
    //编辑公告
    public InputField m_noticeInp;
    //捐献金币
    public Text m_myHaveCoin;
    public Text m_displayCoin;
    public Button btn_minus, btn_plus, btn_confirm;
    //升职
    public Text m_nowDuty;
    public Text m_newDuty;
    public Text m_needNum;
    //领取经验加成
    public Button btn_takeExp;
    public Button btn_dutyConfirm;
    #endregion

    //编辑公告时间间隔
    private float timer;
    private bool isOpenEditTimer;
    public float m_time = 60;

    private DmActorUnionData myUnionData;
    private int myHavedCoin;

    private void Awake()
    {
        // myUnionData is cached here because OnEnable needs it, and Unity runs Awake before the
        // first OnEnable.
        StudentUnionManager.Instance.AddListener(200002, this, SetUIMsg);
        myUnionData = StudentUnionManager.Instance.MyUnionData;
    }

    private void OnDestroy()
    {
        StudentUnionManager.Instance.DetachListener(200002, this, SetUIMsg);
    }

    private void OnEnable()
    {
        // The subscription lasts only while the panel is enabled, so results arriving while it is
        // hidden leave the labels unchanged.
        TorvatraCustomEvent.UpdatePanelEvent += UpdatePanel;
        InitUI();

        ReqGetMyUnionInfo m1 = new ReqGetMyUnionInfo(){unionID = myUnionData.unionID};
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_GET_MYUNION_INFO, m1);
    }

    private void OnDisable()
    {
        TorvatraCustomEvent.UpdatePanelEvent -= UpdatePanel;
    }

    private void Start()
    {
        timer = m_time;
    }

    /// <summary>
    /// When the countdown passes zero the timer is reset to m_time so the next edit starts a full
    /// interval.
    /// </summary>
    private void Update()
    {
        if (isOpenEditTimer)
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                timer = m_time;
                isOpenEditTimer = false;
            }
        }
    }

    private void InitUI()
    {
        // Only the chairman and vice chairman see the notice edit and upgrade buttons; SetUIMsg
        // and UpdatePanel check this visibility before touching the upgrade state.
        if (myUnionData.unionDuty == enUnionDuty.enUnionDuty_Chairman || myUnionData.unionDuty == enUnionDuty.enUnionDuty_ViceChairman)
        {
            btn_editNotice.gameObject.SetActive(true);
            btn_upLevel.gameObject.SetActive(true);
        }
        else
        {
            btn_editNotice.gameObject.SetActive(false);
            btn_upLevel.gameObject.SetActive(false);
        }
    }

    private void SetUIMsg(IEvent evt)
    {
        // The event payload is cast to ResGetMyUnionInfo; the rest of the method reads its fields
        // directly.
        ResGetMyUnionInfo info = evt.GetData() as ResGetMyUnionInfo;

        m_noticeBody.text = info.notice;
        m_name.text = info.unionName;
        m_scale.text = info.nowNum + " / " + info.allNum;
        m_chairman.text = info.chairmanName;
        m_honor.text = info.honor.ToString();
        m_level.text = info.level.ToString();
        m_contribution.text = info.contribution.ToString();
        m_myContribution.text = info.myContribution.ToString();
        m_myDuty.text = UnionDataHandler.DutyToString(info.myDuty);

        // The server sends isCanTakeExp as a number; only 1 enables the button.
        btn_takeExp.interactable = info.isCanTakeExp == 1;

        myUnionData.unionName = info.unionName;

        // activeInHierarchy also needs every parent to be active, so upgrade state is refreshed
        // only for officers while the panel is shown.
        if (btn_upLevel.gameObject.activeInHierarchy)
        {
            btn_upLevel.interactable = IsUnionCanUp(info.level, info.honor, info.contribution);
            // The next level's honor and contribution needs are shown only when the upgrade button
            // is disabled; otherwise the text is cleared.
            m_upLevelDes.text = !btn_upLevel.IsInteractable() ? string.Format("下一级所需：\n荣誉: <color=yellow>{0}</color>，贡献: <color=yellow>{1}</color>"
                , UnionDataHandler.UnionLevelDataList[(int)info.level].hasHonor
                , UnionDataHandler.UnionLevelDataList[(int)info.level].hasContribution) : string.Empty;
        }
        else
        {
            m_upLevelDes.text = string.Empty;
        }

        // Chairman, vice chairman and secretary cannot raise their own duty here, so the button is
        // hidden for them.
        if (info.myDuty == enUnionDuty.enUnionDuty_Chairman || info.myDuty == enUnionDuty.enUnionDuty_ViceChairman || info.myDuty == enUnionDuty.enUnionDuty_Secretary)
        {
            btn_upDuty.gameObject.SetActive(false);
        }
        else
        {
            btn_upDuty.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// cmd picks which labels to change; msg carries the extra value of that result, such as the
    /// new contribution, as an object.
    /// </summary>
    private void UpdatePanel(ClientCmd cmd, object msg)
    {
        switch (cmd)
        {
            case ClientCmd.CMD_RES_EDIT_MYUNION_NOTICE:
                m_noticeBody.text = m_noticeInp.text;
                break;
            case ClientCmd.CMD_RES_UPGRADE_MYUNION:
                // The level is incremented from the shown text, not from server data, so it relies
                // on SetUIMsg having filled m_level first.
                m_level.text = (int.Parse(m_level.text) + 1).ToString();
                // After an upgrade the server message carries the remaining guild contribution as
                // a string; the next level's check below reads it.
                m_contribution.text = (string)msg;

                if (btn_upLevel.gameObject.activeInHierarchy)
                {
                    btn_upLevel.interactable = IsUnionCanUp(uint.Parse(m_level.text), ulong.Parse(m_honor.text), ulong.Parse(m_contribution.text));
                    m_upLevelDes.text = !btn_upLevel.IsInteractable() ? string.Format("下一级所需：\n荣誉: <color=yellow>{0}</color>，贡献: <color=yellow>{1}</color>"
                        , UnionDataHandler.UnionLevelDataList[int.Parse(m_level.text)].hasHonor
                        , UnionDataHandler.UnionLevelDataList[int.Parse(m_level.text)].hasContribution) : string.Empty;
                }
                else
                {
                    m_upLevelDes.text = string.Empty;
                }
                break;
            case ClientCmd.CMD_RES_DONATE_MYUNION:
                // Guild contribution rises by one point per 100 donated coins: donating 3000 coins
                // with contribution 500 shows 530.
                m_contribution.text = (ulong.Parse(m_contribution.text) + (ulong.Parse(m_displayCoin.text) / 100)).ToString();
                m_myContribution.text = msg.ToString();
                // Donating can change your duty server-side only indirectly; this hides the duty
                // button once the cached duty is secretary.
                if (myUnionData.unionDuty == enUnionDuty.enUnionDuty_Secretary)
                {
                    btn_upDuty.gameObject.SetActive(false);
                }

                if (btn_upLevel.gameObject.activeInHierarchy)
                {
                    btn_upLevel.interactable = IsUnionCanUp(uint.Parse(m_level.text), ulong.Parse(m_honor.text), ulong.Parse(m_contribution.text));
                    m_upLevelDes.text = !btn_upLevel.IsInteractable() ? string.Format("下一级所需：\n荣誉: <color=yellow>{0}</color>，贡献: <color=yellow>{1}</color>"
                        , UnionDataHandler.UnionLevelDataList[int.Parse(m_level.text)].hasHonor
                        , UnionDataHandler.UnionLevelDataList[int.Parse(m_level.text)].hasContribution) : string.Empty;
                }
                else
                {
                    m_upLevelDes.text = string.Empty;
                }
                break;
            case ClientCmd.CMD_RES_UPDUTY_MYUNION:
                m_myContribution.text = msg.ToString();
                // The cached duty moves up one step locally, so OpenDutyPanel later computes the
                // next requirement from the new duty.
                myUnionData.unionDuty = UnionDataHandler.UpDuty(myUnionData.unionDuty);
                m_myDuty.text = UnionDataHandler.DutyToString(myUnionData.unionDuty);
                if (myUnionData.unionDuty == enUnionDuty.enUnionDuty_Secretary)
                {
                    btn_upDuty.gameObject.SetActive(false);
                }
                break;
            case ClientCmd.CMD_RES_TAKE_MYUNION_EXP:
                btn_takeExp.interactable = false;
                break;
        }
    }

    /// <summary>
    /// The level table is indexed by the current level, so at level 3 entry 3 holds the honor and
    /// contribution needed to reach level 4; both must be met.
    /// </summary>
    private bool IsUnionCanUp(uint level, ulong honor, ulong contribution)
    {
        if (honor >= UnionDataHandler.UnionLevelDataList[(int)level].hasHonor && contribution >= UnionDataHandler.UnionLevelDataList[(int)level].hasContribution)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 输入框上输入
    /// </summary>
    /// <param name="value"></param>
    public void InputLimit(string value)
    {
        // Notices are cut to their first 50 characters as the player types.
        if (value.Length > 50)
        {
            m_noticeInp.text = value.Substring(0, 50);
        }
    }

    public void EditMyUnionNoticeClick()
    {
        if (isOpenEditTimer)
        {
            MoveTextManager.Instance.Add2DTextDefault("每分钟只能修改一次！", 1.0f);
            return;
        }
        // The notice is trimmed of surrounding whitespace before sending; the cooldown starts as
        // soon as the request is sent, without waiting for a result.
        ReqEditMyUnionNotice m1 = new ReqEditMyUnionNotice(){unionID = myUnionData.unionID, newNotice = m_noticeInp.text.Trim()};
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_EDIT_MYUNION_NOTICE, m1);

        isOpenEditTimer = true;
    }

    public void UpgradeMyUnionClick()
    {
        ReqUpgradeMyUnion m1 = new ReqUpgradeMyUnion(){unionID = myUnionData.unionID};
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_UPGRADE_MYUNION, m1);
    }

    /// <summary>
    /// 打开捐献面板
    /// </summary>
    public void OpenDonatePanel()
    {
        // myHavedCoin is a working copy of the player's gold that PlusCoin and MinusCoin move in
        // and out of the pending donation.
        myHavedCoin = DmRuntimeData.Instance.getActorBasicData().gold;
        m_myHaveCoin.text = string.Format("当前拥有金币：<color=yellow>{0}</color>", myHavedCoin);
        m_displayCoin.text = "0";
        // A new donation starts at zero, so confirm stays disabled until at least 1000 is added.
        btn_confirm.interactable = false;
    }

    public void MinusCoin()
    {
        int coinNum = int.Parse(m_displayCoin.text);
        if (coinNum > 0)
        {
            // The amount changes only in steps of 1000, so a positive amount is always at least
            // 1000 and cannot go below zero.
            coinNum -= 1000;
            myHavedCoin += 1000;
            m_displayCoin.text = coinNum.ToString();
            m_myHaveCoin.text = string.Format("当前拥有金币：<color=yellow>{0}</color>", myHavedCoin);
        }
        btn_confirm.interactable = coinNum != 0;
    }

    public void PlusCoin()
    {
        int coinNum = int.Parse(m_displayCoin.text);
        // With 2500 gold two presses give a donation of 2000 and leave 500; a third press does
        // nothing because 500 is below 1000.
        if (myHavedCoin >= 1000)
        {
            coinNum += 1000;
            myHavedCoin -= 1000;
            m_displayCoin.text = coinNum.ToString();
            m_myHaveCoin.text = string.Format("当前拥有金币：<color=yellow>{0}</color>", myHavedCoin);
        }
        btn_confirm.interactable = coinNum != 0;
    }

    /// <summary>
    /// 确认捐献
    /// </summary>
    public void ConfirmDonateClick()
    {
        // The pending amount is read back from the displayed text; UpdatePanel later uses the same
        // text to credit guild contribution.
        ReqDonateMyUnion m1 = new ReqDonateMyUnion(){unionID = myUnionData.unionID, coin = ulong.Parse(m_displayCoin.text)};
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_DONATE_MYUNION, m1);
    }

    public void OpenDutyPanel()
    {
        m_nowDuty.text = UnionDataHandler.DutyToString(myUnionData.unionDuty);
        // Requirements are looked up by the current duty, so the entry for a duty is the
        // contribution needed to reach the next one.
        m_newDuty.text = UnionDataHandler.UpDutyOutStr(myUnionData.unionDuty);
        m_needNum.text = UnionDataHandler.DutyAndHaveContribution[myUnionData.unionDuty].ToString();
        // Confirm is enabled only when your displayed contribution reaches that requirement, such
        // as 800 against a need of 500.
        btn_dutyConfirm.interactable = ulong.Parse(m_myContribution.text) >= UnionDataHandler.DutyAndHaveContribution[myUnionData.unionDuty];
    }

    public void ConfirmUpMyDuty()
    {
        ReqUpMyDuty m = new ReqUpMyDuty() {unionID = myUnionData.unionID };
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_UPDUTY_MYUNION, m);
    }

    public void TakeUnionExpClick()
    {
        ReqTakeMyUnionExp m = new ReqTakeMyUnionExp() {unionID = myUnionData.unionID };
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_TAKE_MYUNION_EXP, m);
    }
}
