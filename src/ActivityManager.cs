/*
 * Singleton that handles activity server responses once SetupNetListen has registered it: the
 * activity list, taking an activity award, bug suggestions and lottery redemption. The list
 * response is forwarded as a GameEvent carrying only activityList. The other three results are
 * mapped from their return codes to floating text. A successful award also invokes
 * AwardCompleteTrigger by the activity id, and a successful redemption opens the award popup
 * through ShowAwardUI. SendBUGMessage sends the request whose answer arrives here as
 * CMD_RES_SUGGEST_BUG.
 */
using ValnoZa;
using System.Collections.Generic;
using torvatra;
using UnityEngine;

/// <summary>
/// 活动管理类
/// </summary>
public class ActivityManager : EventDispatcher, IPacketReceiver
{
    private static ActivityManager _instance;
    private ActivityManager() { }
    public static ActivityManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ActivityManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Public map from activity id to activity type.
    /// </summary>
    public Dictionary<uint,enActivityType> ActivityIdWithType = new Dictionary<uint,enActivityType>();

    public void SetupNetListen()
    {
        NetEngine msgCenter = NetEngine.Instance;
        msgCenter.addPacketReceiver(ClientCmd.CMD_RES_GET_ACTIVITYLIST, this);
        msgCenter.addPacketReceiver(ClientCmd.CMD_RES_TAKE_ACTIVITYAWARD, this);
        msgCenter.addPacketReceiver(ClientCmd.CMD_RES_SUGGEST_BUG, this);
        msgCenter.addPacketReceiver(ClientCmd.CMD_RES_CHANGE_LOTTERY, this);      
               
    }

    public void onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case ClientCmd.CMD_RES_GET_ACTIVITYLIST:
                {
                    ResGetActivityList result = packet.readPBBody<ResGetActivityList>();
                    GameEvent gameEvent = new GameEvent(ActivityEventType.EVENT_CLIENT_TO_INIT_ACTIVITYLIST, this);
                    // Listeners receive the list itself, not the whole response.
                    gameEvent.data = result.activityList;
                    TriggerEvent(gameEvent);
                }
                break;
            case ClientCmd.CMD_RES_TAKE_ACTIVITYAWARD:
                {
                    ResTakeActivityAward result = packet.readPBBody<ResTakeActivityAward>();
                    // Return codes not listed in these switches produce no message.
                    switch (result.iRet)
                    {
                        case ResTakeActivityAward.enRetCode.enRetCode_OK:
                            {
                                // The id is turned into a string key by ToString, so id 12 invokes
                                // the entry registered under "12".
                                AwardCompleteTrigger.InvokeEventById(result.id.ToString());
                                MoveTextManager.Instance.Add2DTextDefault("领取成功！", 1.0f);
                            }                           
                            break;
                        case ResTakeActivityAward.enRetCode.enRetCode_Fail:
                            {
                                MoveTextManager.Instance.Add2DTextDefault("领取失败！", 1.0f);
                            }                            
                            break;
                        case ResTakeActivityAward.enRetCode.enRetCode_Reset:
                            {
                                MoveTextManager.Instance.Add2DTextDefault("数据已重置！",1.0f);
                            }                            
                            break;
                    }
                }
                break;
            case ClientCmd.CMD_RES_SUGGEST_BUG:
                {                    
                    ResSuggestBug result = packet.readPBBody<ResSuggestBug>();
                    switch (result.iRet)
                    {
                        case ResSuggestBug.enRetCode.enRetCode_OK:
                            {
                                MoveTextManager.Instance.Add2DTextDefault("提交成功！", 1.0f);
                            }
                            break;
                        case ResSuggestBug.enRetCode.enRetCode_Fail:
                            {
                                MoveTextManager.Instance.Add2DTextDefault("提交失败！", 1.0f);
                            }
                            break;
                    }

                }
                break;
            case ClientCmd.CMD_RES_CHANGE_LOTTERY:
                {
                    ResChangeLottery result = packet.readPBBody<ResChangeLottery>();
                    switch (result.iRet)
                    {
                        case ResChangeLottery.enRetCode.enRetCode_OK:
                            {
                                // On success only the popup is shown, with no floating text.
                                ShowAwardUI(result.awards);
                            }
                            break;
                        case ResChangeLottery.enRetCode.enRetCode_Fail:
                            {
                                MoveTextManager.Instance.Add2DTextDefault("兑奖失败！", 1.0f);
                            }
                            break;
                        case ResChangeLottery.enRetCode.enRetCode_Changed:
                            {
                                MoveTextManager.Instance.Add2DTextDefault("该兑奖券已兑过奖了！", 1.0f);
                            }
                            break;
                        case ResChangeLottery.enRetCode.enRetCode_NoLottery:
                            {
                                MoveTextManager.Instance.Add2DTextDefault("该兑奖券号不存在！", 1.0f);
                            }
                            break;
                    }

                }
                break;

        }
    }

    /// <summary>
    /// The content goes into the request's context field; the title is optional and is sent empty
    /// when omitted.
    /// </summary>
    public void SendBUGMessage(string strContent, string strTitle = "")
    {
        ReqSuggestBug req = new ReqSuggestBug();
        req.title = strTitle;
        req.context = strContent;
        NetEngine.Instance.SendMsg<ReqSuggestBug>((ushort)ClientCmd.CMD_REQ_SUGGEST_BUG, req);
    }

    #region 外部方法集合   
    /// <summary>
    /// Loads the prefab on every call and creates a new popup each time.
    /// </summary>
    public void ShowAwardUI(List<ClientAwardInfo> clientAwardInfoList)
    {
        GameObject tmpPrefab = ClientTool.PureLoad("Prefabs/PublicPrefabs/ShowAwardUI");

        Transform tmpTransform = GameObject.Instantiate(tmpPrefab).transform;
        // Passing false keeps the prefab's local values relative to the new parent; scale and
        // position are then forced so the popup sits at the center object's origin.
        tmpTransform.SetParent(GlobalVar.center.transform, false);
        tmpTransform.localScale = Vector3.one;
        tmpTransform.localPosition = Vector3.zero;

        // Init runs after parenting, so the popup is already in place when it builds its contents.
        tmpTransform.GetComponent<ShowAwardUI>().Init(clientAwardInfoList);
    }
    #endregion
}
