/*
 * Event IDs in the 1400xx range for chat: refreshing main-city and instance chat messages,
 * new-message prompts in each, and the blacklist action panel.
 */
using UnityEngine;

public class ChatRoomEventType{
    //刷新主城页签上面的消息
    public const int EVENT_CLIENT_TO_REFRESH_MAINCITY_MESSAGE = 140001; 
    //刷新副本界面的聊天页签的信息
    public const int EVENT_CLIENT_TO_REFRESH_CARBON_MESSAGE = 140002;
    //主城中弹出提示，提示有新消息要接收
    public const int EVENT_CLIENT_TO_MAINCITY_PROMPT = 140003;
    //副本界面中弹出提示，提示有新消息要接收
    public const int EVENT_CLIENT_TO_CARBON_PROMPT = 140004;

    //黑名单被点击，弹出操作界面
    public const int EVENT_CLIENT_TO_BLACK = 140005;
}
