/*
 * Base for chat panels: a subclass wires a button to SendMessage, which checks the text, builds a
 * ReqChat from ChatRoomManager's send type and m_receverID, sends it and starts a cooldown. Update
 * counts the cooldown down each frame, and a send tried before it ends only shows a floating
 * warning. ShowMessage puts the StringToken carried by an event into m_ContantTxt, and ClosePanel
 * restores joystick and camera control before popping the UI.
 */
using torvatra;
using System;
using UnityEngine;
using ValnoZa;
using UnityEngine.UI;

public abstract class AbsChatRoom : MonoBehaviour
{
    [SerializeField]
    protected Button m_btnSendMess;
    [SerializeField]
    protected InputField m_inputField;
    [SerializeField]
    protected Text m_ContantTxt;

    #region Time
    /// <summary>
    /// While isStartTimer is set, timer holds the seconds left before another send is allowed;
    /// Update clears both once timer reaches zero.
    /// </summary>
    protected bool isStartTimer;
    protected float timer;
    protected ulong m_receverID;

    public float timeInterval = 3f;

    #endregion Time

    private void Update()
    {
        if (isStartTimer)
        {
            timer -= Time.deltaTime;

            if (timer <= 0f)
            {
                isStartTimer = false;
                timer = 0f;
            }
        }
    }

    /// <summary>
    /// 发送消息
    /// </summary>
    protected virtual void SendMessage(InputField inputField)
    {
        AudioManager.Instance.playMusicByID(86);

        // Only non-private sends are rejected when blank after trimming; a private send passes
        // this check even with blank text.
        if (ChatRoomManager.Instance.currentChatSendType != enChatChannel.enChatChannel_Private &&
            string.IsNullOrEmpty(inputField.text.Trim()))
        {
            return;
        }

        if (!isStartTimer)
        {
            ReqChat req = new ReqChat();
            req.senderID = DmRuntimeData.Instance.GetActorUID();
            req.senderName = DmRuntimeData.Instance.GetActorName();
            // A send type of 0 goes out as channel value 1; any other type is sent unchanged.
            req.ChatChannel = ChatRoomManager.Instance.currentChatSendType == 0 ? (enChatChannel)1 : ChatRoomManager.Instance.currentChatSendType;
            req.receverID = m_receverID;
            req.chatMsg = ChatRoomManager.Instance.currentChatSendType == enChatChannel.enChatChannel_Private ?
                inputField.text.Trim().CutTop(privateTop) :
                inputField.text.Trim();

            // 判断字符串是否存在敏感词
            if (FilterHelper.Instance.IsStFilter(req.chatMsg))
            {
                MoveTextManager.Instance.Add2DTextDefault("包含敏感词，请重新输入！", 1f);
                inputField.text = string.Empty;
                return;
            }

            NetEngine.Instance.SendMsg<ReqChat>((ushort)ClientCmd.CMD_REQ_CHAT, req);

            if (ChatRoomManager.Instance.currentChatSendType != enChatChannel.enChatChannel_Private)
            {
                inputField.text = string.Empty;
            }
            else
            {
                inputField.text = privateTop;
            }

            // The cooldown starts only after a message has gone out; the sensitive-word branch
            // returns before this point, so a filtered message does not delay the next try.
            isStartTimer = true;
            timer = timeInterval;
            return;
        }

        MoveTextManager.Instance.Add2DTextDefault("发言间隔小于 3 秒", 1f);
    }

    public void ShowMessage(IEvent evt)
    {
        StringToken curContent = (StringToken)evt.GetData();
        if (curContent != null)
        {
            m_ContantTxt.text = curContent.ToString();
        }
    }

    public virtual void ClosePanel()
    {
        AudioManager.Instance.playMusicByID(34);
        MoveJoystickController.Instance.EnableMoveJoystick(true);
        MoveJoystickController.Instance.EnableCameraController(true);
        UIManager.Instance.pop();
    }

    protected string privateTop = string.Empty;
}
