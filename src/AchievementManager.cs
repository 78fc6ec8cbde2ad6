/*
 * Singleton that turns achievement network responses into client-side events. After SetupNetListen
 * registers it for four response commands, onPacketArrived decodes each packet. Info and list
 * responses are forwarded as GameEvents carrying the decoded message, which AchievementUI listens
 * for. A successful award take raises the shared panel event that AchievementBox waits on. Title
 * selection results either raise a select-title event or roll the selection back. lastSelectTitle
 * and currentSelectTitle are shared with Item_titleCell and AchievementUI, which write them
 * through SelectNewTitle or directly.
 */
using UnityEngine;
using UnityEngine.UI;
using torvatra;
using ValnoZa;

/// <summary>
/// 成就管理器
/// </summary>
public class AchievementManager : EventDispatcher, IPacketReceiver
{
    private static AchievementManager _instance;
    private AchievementManager() { }
    /// <summary>
    /// Created on first access.
    /// </summary>
    public static AchievementManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AchievementManager();
            }
            return _instance;
        }
    }

    //称号逻辑
    //最后一次选择的称号
    public Item_titleCell lastSelectTitle = null;
    //当前选择的称号
    public Item_titleCell currentSelectTitle = null;

    /// <summary>
    /// Responses reach onPacketArrived only for the commands registered here.
    /// </summary>
    public void SetupNetListen()
    {
        NetEngine msgCenter = NetEngine.Instance;
        msgCenter.addPacketReceiver(ClientCmd.CMD_RES_GET_ACHIEVEMENT_INFO, this);
        msgCenter.addPacketReceiver(ClientCmd.CMD_RES_TAKE_ACHIEVEMENT_AWARD, this);
        msgCenter.addPacketReceiver(ClientCmd.CMD_RES_SELECT_TITLE, this);
        msgCenter.addPacketReceiver(ClientCmd.CMD_RES_GET_ACHIEVEMENT_LIST, this);
    }

    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case ClientCmd.CMD_RES_GET_ACHIEVEMENT_INFO:
                {
                    ResGetAchievementInfo result = packet.readPBBody<ResGetAchievementInfo>();
                    GameEvent gameEvent = new GameEvent(AchievementEventType.EVENT_CLIENT_TO_GET_ACHIEVEMENT_INFO, this);
                    gameEvent.data = result;

                    TriggerEvent(gameEvent);
                }
                break;
            case ClientCmd.CMD_RES_TAKE_ACHIEVEMENT_AWARD:
                {
                    ResTakeAchievementAward awardInfo = (packet.readPBBody<ResTakeAchievementAward>());

                    // Return codes other than OK and Fail produce no message and no event.
                    switch (awardInfo.iRet)
                    {
                        case ResTakeAchievementAward.enRetCode.enRetCode_OK:
                            {
                                // Passes the command with a null message;
                                // AchievementBox.CompleteTake matches on this command alone.
                                TorvatraCustomEvent.ExecutePanelEvent(cmd, null);
                                MoveTextManager.Instance.Add2DTextDefault("领取成功！", 1.0f);
                            }
                            break;
                        case ResTakeAchievementAward.enRetCode.enRetCode_Fail:
                            {
                                MoveTextManager.Instance.Add2DTextDefault("领取失败！", 1.0f);
                            }
                            break;
                    }

                }
                break;
            case ClientCmd.CMD_RES_SELECT_TITLE:
                {
                    ResSelectMyTitle awardInfo = (packet.readPBBody<ResSelectMyTitle>());

                    switch (awardInfo.iRet)
                    {
                        case ResSelectMyTitle.enRetCode.enRetCode_OK:
                            {
                                GameEvent gameEvent = new GameEvent(AchievementEventType.EVENT_CLIENT_TO_SELECT_TITLE, this);
                                TriggerEvent(gameEvent);
                            }
                            break;
                        case ResSelectMyTitle.enRetCode.enRetCode_Fail:
                            {
                                // Goes back to the cell that was selected before the failed
                                // request and clears lastSelectTitle. If there was no earlier
                                // selection, currentSelectTitle becomes null and no toggle is
                                // turned back on.
                                currentSelectTitle = lastSelectTitle;
                                lastSelectTitle = null;
                                if (currentSelectTitle != null)
                                {
                                    currentSelectTitle.GetComponent<Toggle>().isOn = true;
                                }
                                MoveTextManager.Instance.Add2DTextDefault("选择失败！", 1.0f);
                            }
                            break;
                    }
                }
                break;
            case ClientCmd.CMD_RES_GET_ACHIEVEMENT_LIST:
                {
                    ResGetAchievementList achievementListInfo = packet.readPBBody<ResGetAchievementList>();
                    GameEvent gameEvent = new GameEvent(AchievementEventType.EVENT_CLIENT_TO_GET_ACHIEVEMENT_LIST, this);
                    gameEvent.data = achievementListInfo;
                    TriggerEvent(gameEvent);
                }
                break;
        }
    }

    /// <summary>
    /// Called when a title cell is turned on, before the server answers. Re-picking the current
    /// cell returns early, so lastSelectTitle keeps the real previous choice instead of becoming
    /// the same cell. Example: with A current, picking B gives last=A and current=B; if the server
    /// then fails, current goes back to A.
    /// </summary>
    public void SelectNewTitle(Item_titleCell value)
    {
        if (value == currentSelectTitle)
        {
            return;
        }
        lastSelectTitle = currentSelectTitle;
        currentSelectTitle = value;
    }
}
