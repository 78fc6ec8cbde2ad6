/*
 * Runs a chat panel in which four tab buttons choose the channel to display and four chooser
 * buttons choose the channel to send on. Both choices are stored on ChatRoomManager.Instance, so
 * they outlive this component. Awake wires the buttons, subscribes ShowMessage to event 140001,
 * reapplies the manager's current display channel and marks the main-city chat room open.
 * OnDestroy undoes the subscription and the flag and resets the send channel to All. Private
 * sending needs m_receverID, which comes from SetPrivateMode or from the manager's
 * privateEventData.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ChatRoomUI : AbsChatRoom {

	[SerializeField] Button m_btnAll;
	[SerializeField] Button m_btnWorld;
	[SerializeField] Button m_btnUnion;
	[SerializeField] Button m_btnPrivate;

    public Button m_btnChoose;
    public Button m_chooseAll;
    public Button m_chooseWorld;
    public Button m_chooseUnion;
    public Button m_choosePrivate;

    void Awake() {
		m_btnAll.onClick.AddListener(() => SelectShowChatType(torvatra.enChatChannel.enChatChannel_All));
		m_btnWorld.onClick.AddListener(()=>SelectShowChatType(torvatra.enChatChannel.enChatChannel_World));
		m_btnUnion.onClick.AddListener(()=>SelectShowChatType(torvatra.enChatChannel.enChatChannel_Union));
		m_btnPrivate.onClick.AddListener(()=>SelectShowChatType(torvatra.enChatChannel.enChatChannel_Private));
        m_btnSendMess.onClick.AddListener(() => SendMessage(m_inputField));

        m_chooseAll.onClick.AddListener(() => SelsetSendChatType(torvatra.enChatChannel.enChatChannel_All));
        m_chooseWorld.onClick.AddListener(() => SelsetSendChatType(torvatra.enChatChannel.enChatChannel_World));
        m_chooseUnion.onClick.AddListener(() => SelsetSendChatType(torvatra.enChatChannel.enChatChannel_Union));
        m_choosePrivate.onClick.AddListener(() => SelsetSendChatType(torvatra.enChatChannel.enChatChannel_Private));

        // This subscription must be removed in OnDestroy with the same id, owner and handler, or
        // the manager keeps calling into a destroyed panel.
        ChatRoomManager.Instance.AddListener(140001, this, ShowMessage);
		// This path already calls RefreshMainContent, so the manager is refreshed once here and
		// again in Start.
		SelectShowChatType(ChatRoomManager.Instance.currentChatShowType);
        ChatRoomManager.Instance.IsMaincityChatRoomOpen = true;
    }
    void Start()
    {
        ChatRoomManager.Instance.RefreshMainContent();
    }

    void OnDestroy()
	{
		ChatRoomManager.Instance.DetachListener(140001, this, ShowMessage);
        ChatRoomManager.Instance.IsMaincityChatRoomOpen = false;    
        // The send channel is reset on close, so the next panel starts on All unless Awake's
        // SelectShowChatType sets it again from the display channel.
        ChatRoomManager.Instance.currentChatSendType = torvatra.enChatChannel.enChatChannel_All;
    }

	void SelectShowChatType(torvatra.enChatChannel type)
	{
		// The active tab is disabled so it reads as selected, and the other three are re-enabled.
		m_btnAll.interactable = type == torvatra.enChatChannel.enChatChannel_All? false :true;
		m_btnWorld.interactable = type == torvatra.enChatChannel.enChatChannel_World? false :true;
		m_btnUnion.interactable = type == torvatra.enChatChannel.enChatChannel_Union? false :true;
		m_btnPrivate.interactable = type == torvatra.enChatChannel.enChatChannel_Private? false :true;
        ChatRoomManager.Instance.currentChatShowType = type;
        // Switching the displayed channel also switches the send channel to match. That clears the
        // input for every channel except Private.
        SelsetSendChatType(type);
        ChatRoomManager.Instance.RefreshMainContent ();
	}

    /// <summary>
    /// Sets the manager's send channel and relabels the chooser through the Text on m_btnChoose's
    /// first child. Union and Private also pick the receiver id.
    /// </summary>
    void SelsetSendChatType(torvatra.enChatChannel type) {
        ChatRoomManager.Instance.currentChatSendType = type;
        // Re-enabled on every selection, so a block set by the Union case lasts only until another
        // channel is chosen.
        m_btnSendMess.interactable = true;
        switch (type) {
            case torvatra.enChatChannel.enChatChannel_All:
                m_btnChoose.transform.GetChild(0).GetComponent<Text>().text = "综合";
                m_inputField.text = string.Empty;
                break;
            case torvatra.enChatChannel.enChatChannel_World:
                m_btnChoose.transform.GetChild(0).GetComponent<Text>().text = "世界";
                m_inputField.text = string.Empty;
                break;
            case torvatra.enChatChannel.enChatChannel_Union:
                m_btnChoose.transform.GetChild(0).GetComponent<Text>().text = "学生会";
                m_inputField.text = string.Empty;
                //是否是学生会公会成员
                if (DmRuntimeData.Instance.GetMyUnionData().unionID == default(ulong)) {
                    m_btnSendMess.interactable = false;
                    MoveTextManager.Instance.Add2DTextDefault("您还没有加入学生会！", 1.0f);
                } else {
                    m_receverID = DmRuntimeData.Instance.GetMyUnionData().unionID;
                }
                break;
            case torvatra.enChatChannel.enChatChannel_Private:
                m_btnChoose.transform.GetChild(0).GetComponent<Text>().text = "私聊";
                // With no known sender, the input keeps whatever it held before and there is no receiver.
                m_receverID = 0;
                if (ChatRoomManager.Instance.privateEventData.senderUid != 0) {
                    m_receverID = ChatRoomManager.Instance.privateEventData.senderUid;
                    // The prefix is kept in privateTop so SendMessage can tell an untouched prefix
                    // from real text.
                    privateTop = "【我】对【" + ChatRoomManager.Instance.privateEventData.senderName + "】说：";
                    m_inputField.text = privateTop;
                }
                break;
        }
    }

    protected override void SendMessage(InputField inputField)
    {
        if (ChatRoomManager.Instance.currentChatSendType == torvatra.enChatChannel.enChatChannel_Private) {
            // With the prefix cut off, empty or whitespace-only text puts the prefix back and
            // sends nothing.
            if (string.IsNullOrEmpty(inputField.text.Trim().CutTop(privateTop))) {
                inputField.text = privateTop;
                return;
            }
            // Private text without a receiver is discarded and a failure notice is shown.
            if (m_receverID == 0) {
                inputField.text = string.Empty;
                MoveTextManager.Instance.Add2DTextDefault("发送失败！", 1.0f);
                return;
            }
        }
        switch (ChatRoomManager.Instance.currentChatSendType)
        {
            case torvatra.enChatChannel.enChatChannel_Union:
                break;
            case torvatra.enChatChannel.enChatChannel_Private:
                // The private send gets the full text, prefix included. The base handler below
                // still runs for every channel, Private too.
                ChatRoomManager.Instance.MyPrivateSend(inputField.text);
                break;
        }    
		base.SendMessage(inputField);
	}

    /// <summary>
    /// Opens a private chat with the given player.
    /// </summary>
    public void SetPrivateMode(ulong uid, string name) {
        m_receverID = uid;
        privateTop = "【我】对【" + name + "】说：";
        m_inputField.text = privateTop;
        // This must be stored before SelectShowChatType, because its Private case reads the
        // receiver and name back from privateEventData. It rebuilds the same prefix and receiver
        // set just above.
        ChatRoomManager.Instance.privateEventData = new PrivateEventData() { senderUid = uid, senderName = name };
        SelectShowChatType(torvatra.enChatChannel.enChatChannel_Private);
    }
}
