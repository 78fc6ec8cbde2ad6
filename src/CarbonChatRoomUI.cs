/*
 * Team chat panel used in a carbon: it sends through AbsChatRoom with the carbon room id as
 * receiver, and shows CacheTeam, which ChatRoomManager pushes through event 140002 while
 * IsCarbonChatRoomOpen is set.
 */
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;

public class CarbonChatRoomUI : AbsChatRoom
{
    void Awake()
    {
        m_btnSendMess.onClick.AddListener(() => { SendMessage(m_inputField); });
        ChatRoomManager.Instance.AddListener(140002, this, ShowMessage);  //服务器消息通知
    }

    void OnDestroy()
    {
        ChatRoomManager.Instance.DetachListener(140002, this, ShowMessage);  //服务器消息通知
    }

    void OnEnable()
    {
        ChatRoomManager.Instance.IsCarbonChatRoomOpen = true;
        // Pulls the current team text right away instead of waiting for the next message.
        ChatRoomManager.Instance.RefreshCarbonContent();
    }

    void OnDisable()
    {
        ChatRoomManager.Instance.IsCarbonChatRoomOpen = false;
    }

    /// <summary>
    /// 发送消息
    /// </summary>
    protected override void SendMessage(InputField inputField)
    {
        m_receverID = (ulong)GameCarbonState.Instance.carbonData.roomID;
        base.SendMessage(inputField);
    }
}
