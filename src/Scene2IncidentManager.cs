/*
 * Registers the scene's incidents by Uid, staggers which random items are visible, and turns
 * trigger and award packets into incident state, scores and award effects. Start adjusts the
 * shared object data, starts the incidents, adds a ship manager, and registers for three packet
 * commands that OnDestroy removes. Gold boxes and random items also go into their own lists: the
 * first feeds GetNearestGoldBoxPos and the second feeds the timed reveal in Update. ClearIncident
 * destroys every registered object and resets the lists and the reveal index.
 */
using System.Collections.Generic;
using torvatra;
using UnityEngine;

public class Scene2IncidentManager : SceneXIncidentManagerBase, IPacketReceiver
{
    /// <summary>
    /// Keyed by incident Uid; the packet handlers look incidents up by the uidNpc the server sends.
    /// </summary>
    private Dictionary<ulong, IncidentControlBase> _incidentList = new Dictionary<ulong, IncidentControlBase>();
    private List<IncidentControlBase> _goldBoxList = new List<IncidentControlBase>();
    private List<IncidentControlBase> _randomItemList = new List<IncidentControlBase>();

    public Transform actionModel;

    #region interface

    public override void AddIncident(IncidentControlBase incident)
    {
        if (incident == null)
        {
            return;
        }
        // With a duplicate Uid the dictionary keeps its first entry, but the checks below still
        // add the incident to the type lists.
        if (!_incidentList.ContainsKey(incident.Uid))
        {
            _incidentList.Add(incident.Uid, incident);
        }

        if (incident.objectId == 213) //金宝箱
        {
            _goldBoxList.Add(incident);
        }

        if (incident.objectId == 214) //随机道具
        {
            _randomItemList.Add(incident);
            // Each random item starts hidden; only the first two added are shown at once, and
            // Update reveals the rest.
            incident.gameObject.SetActive(false);

            if (_randomItemList.Count <= 2)
            {
                incident.gameObject.SetActive(true);
            }
        }
    }

    public override void ResetIncident()
    {
        ClearIncident();
    }

    public override void ClearIncident()
    {
        foreach (IncidentControlBase incident in _incidentList.Values)
        {
            Destroy(incident.gameObject);
        }
        // The collections are replaced rather than cleared, and _activeIndex returns to 2 to match
        // the two items AddIncident shows.
        _incidentList = new Dictionary<ulong, IncidentControlBase>();

        IncidentAwardEffectManager.Instance.Clear();

        _goldBoxList = new List<IncidentControlBase>();
        _randomItemList = new List<IncidentControlBase>();
        _activeIndex = 2;
    }

    #endregion

    private float _startTime;
    /// <summary>
    /// Index of the next hidden random item; starts past the two shown on add.
    /// </summary>
    private int _activeIndex = 2;
    private void Update()
    {
        // _startTime starts at 0, so the first reveal waits until 5 s of game time have passed.
        float dTime = Time.time - _startTime;

        // Every 5 seconds up to two more random items are activated, counting on from
        // _activeIndex. Example: with 8 items, items 0 and 1 show when added and _activeIndex starts
        // at 2, so the 5 s, 10 s and 15 s ticks reach 4, 6 and 8.
        if (dTime > 5.0f)
        {
            if (_activeIndex < _randomItemList.Count)
            {
                _randomItemList[_activeIndex].gameObject.SetActive(true);
                _activeIndex ++;
                if (_activeIndex < _randomItemList.Count)
                {
                    _randomItemList[_activeIndex].gameObject.SetActive(true);
                    _activeIndex++;
                }
            }
            // Restarted even when nothing was left to show, so reveals stay 5 s apart.
            _startTime = Time.time;
        }
    }

    private void Start()
    {
        // Runs before StartIncident, so any read of clientObjectDataList during StartIncident sees
        // the copied data2 values.
        AdjustObjectData();
        SceneIncidentManager.Instance.StartIncident(this, 2);
        Scene2ShipManager shipMgr = gameObject.AddComponent<Scene2ShipManager>();
        shipMgr.Init(actionModel);

        NetEngine netEngine = NetEngine.Instance;
        // Each command added here has a matching removal in OnDestroy; keep the two sets in step.
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_TRIGGER_EVENT, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PSH_TRIGGER_EVENT, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PHS_EVENT_AWARD, this);
    }

    void OnDestroy()
    {
        NetEngine netEngine = NetEngine.Instance;
        netEngine.removePacketReceiver(ClientCmd.CMD_RES_TRIGGER_EVENT, this);
        netEngine.removePacketReceiver(ClientCmd.CMD_PSH_TRIGGER_EVENT, this);
        netEngine.removePacketReceiver(ClientCmd.CMD_PHS_EVENT_AWARD, this);
    }
    void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case ClientCmd.CMD_RES_TRIGGER_EVENT:    //触发某个事件(自己发的)
            case ClientCmd.CMD_PSH_TRIGGER_EVENT:    //触发某个事件(收到)
                torvatra.ResTriggerEvent triggerRes = packet.readPBBody<torvatra.ResTriggerEvent>();
                // A non-zero iRet takes the failure branch below.
                if (triggerRes.iRet == 0)
                {
                    // Score, award effect and flags are handled only for this client's own
                    // request; pushes about other players reach only the trigger handler below.
                    if (cmd == ClientCmd.CMD_RES_TRIGGER_EVENT)
                    {
                        int score  = GetIncidentScore(triggerRes.uidNpc);
                        // GetIncidentScore gives 0 for 208 objects and unknown uids, so those send
                        // no score update and show no award.
                        if (score > 0)
                        {
                            TorvatraScoreManager.Instance.SendUpdateScore(score);
                            PshEventAward data = new PshEventAward();
                            data.awardType = PshEventAward.enAwardType.enAwardType_Score;
                            data.uidNpc = triggerRes.uidNpc;
                            data.param1 = score;

                            AwardGetHandler(data);
                        }
                        if (_incidentList.ContainsKey(triggerRes.uidNpc))
                        {
                            int objId = _incidentList[triggerRes.uidNpc].objectId;
                            if (objId == 208)
                            {
                                // Only 208 objects store hasAward, as 1 or 0.
                                _incidentList[triggerRes.uidNpc].getAwardStatus = triggerRes.hasAward ? 1 : 0;
                            }

                            // Reset to false once the server has answered this client's request.
                            _incidentList[triggerRes.uidNpc].isHasSend = false;
                        }
                    }

                    if (_incidentList.ContainsKey(triggerRes.uidNpc))
                    {
                        // Runs for both commands and passes the player who triggered the event.
                        _incidentList[triggerRes.uidNpc].IncidentTriggeredHandler(triggerRes.uidActor);
                    }
                }
                else
                {
                    // On a failed trigger, any held random item box is hidden and the reference is
                    // dropped.
                    if (OtherManager.Instance.RandomItemBox != null)
                    {
                        OtherManager.Instance.RandomItemBox.SetActive(false);
                        OtherManager.Instance.RandomItemBox = null;
                    }
                }
                
                break;
            case ClientCmd.CMD_PHS_EVENT_AWARD:
                PshEventAward awardData = packet.readPBBody<PshEventAward>();
                AwardGetHandler(awardData);
                break;
        }
    }

    private void CreateFixedPosIncident()
    {
        List<rallavio.SCENE_INCIDENT_POSINFO> posInfoConfig = DataManager.Instance.ReadOneDataConfig<rallavio.SCENE_INCIDENT_POSINFO_ARRAY>("rallavio_sceneincident_2_posinfo").items;
        foreach (rallavio.SCENE_INCIDENT_POSINFO item in posInfoConfig)
        {
        }
    }

    /// <summary>
    /// 设置特定物体的秘密参数
    /// </summary>
    private void AdjustObjectData()
    {
        List<ClientObjectData> dataList = SceneIncidentManager.Instance.clientObjectDataList;
        List<ClientObjectData> itemList1 = new List<ClientObjectData>();
        List<ClientObjectData> itemList2 = new List<ClientObjectData>();

        foreach (torvatra.ClientObjectData item in dataList)
        {
            if (item.ObjectID == 203)
            {
                itemList1.Add(item);
            }
            else if (item.ObjectID == 204)
            {
                itemList2.Add(item);
            }
        }

        int count1 = itemList1.Count;
        int count2 = itemList2.Count;
        // Pairs items by position in each list. Example: with three 203 items and two 204 items,
        // 204[0] and 204[1] get data2 from 203[0] and 203[1]; 203[2] has no partner and is
        // skipped.
        for (int i = 0; i < count1; i++)
        {
            if (i < count2)
            {
                itemList2[i].data2 = itemList1[i].data2;
            }
        }
    }
    
    private void AwardGetHandler(PshEventAward data)
    {
        AudioManager.Instance.playMusicByID(26);
        IncidentAwardEffectData effData = new IncidentAwardEffectData();
        effData.awardData = data;
        // The effect is placed at the incident, so an award for an unregistered uid plays the
        // sound but shows no effect.
        if (_incidentList.ContainsKey(data.uidNpc))
        {
            effData.pos = _incidentList[data.uidNpc].transform.position;
            //把奖励加入特效管理器
            IncidentAwardEffectManager.Instance.AddOneAward(effData);
        }

        //技能道具拾取
        torvatra.ClientGoodsData skillProp = data.SkillProp;
        // The skill item is picked up whether or not the incident is known here.
        if (skillProp != null)
        {
            SkillItemUIControl.Instance.PickupOneItem(skillProp.GoodsID, skillProp.uidGoods);
        }
    }

    private void TempCreate()
    {
        List<ClientObjectData> dataList = new List<ClientObjectData>();
        ClientObjectData cdata = new ClientObjectData();
        cdata.uidObject = 1;
        cdata.ObjectID = 201;
        cdata.data = 1;
        cdata.data2 = 5;
        dataList.Add(cdata);

        cdata = new ClientObjectData();
        cdata.uidObject = 2;
        cdata.ObjectID = 202;
        cdata.data = 1;
        cdata.data2 = 5;
        dataList.Add(cdata);

        cdata = new ClientObjectData();
        cdata.uidObject = 3;
        cdata.ObjectID = 203;
        cdata.data = 1;
        cdata.data2 = 0;
        dataList.Add(cdata);

        cdata = new ClientObjectData();
        cdata.uidObject = 4;
        cdata.ObjectID = 204;
        cdata.data = 1;
        cdata.data2 = 0;
        dataList.Add(cdata);

        cdata = new ClientObjectData();
        cdata.uidObject = 5;
        cdata.ObjectID = 205;
        cdata.data = 1;
        cdata.data2 = 5;
        dataList.Add(cdata);

        cdata = new ClientObjectData();
        cdata.uidObject = 6;
        cdata.ObjectID = 209;
        cdata.data = 1;
        cdata.data2 = 0;
        dataList.Add(cdata);

        cdata = new ClientObjectData();
        cdata.uidObject = 7;
        cdata.ObjectID = 210;
        cdata.data = 1;
        cdata.data2 = 0;
        dataList.Add(cdata);

        cdata = new ClientObjectData();
        cdata.uidObject = 8;
        cdata.ObjectID = 211;
        cdata.data = 1;
        cdata.data2 = 0;
        dataList.Add(cdata);

        for (int i = 0; i < 6; i++)
        {
            cdata = new ClientObjectData();
            cdata.uidObject = 90 + (uint)i;
            cdata.ObjectID = 212;
            cdata.data = 1;
            cdata.data2 = i;
            dataList.Add(cdata);
        }

        for (int i = 0; i < 12; i++)
        {
            cdata = new ClientObjectData();
            cdata.uidObject = 100 + (uint)i;
            cdata.ObjectID = 213;
            cdata.data = 1;
            cdata.data2 = i;
            dataList.Add(cdata);
        }

        for (int i = 0; i < 8; i++)
        {
            cdata = new ClientObjectData();
            cdata.uidObject = 110 + (uint)i;
            cdata.ObjectID = 214;
            cdata.data = 1;
            cdata.data2 = i;
            dataList.Add(cdata);
        }
        SceneIncidentManager.Instance.clientObjectDataList = dataList;
    }

    private int GetIncidentScore(ulong uid)
    {
        int result = 0;
        // An unknown uid scores 0; a registered gold box scores 10, a random item 3, a 208 object
        // 0, and any other object 7.
        if (_incidentList.ContainsKey(uid))
        {
            int objId = _incidentList[uid].objectId;
            if (objId == 213)   //宝箱
            {
                result = 10;
            }
            else if (objId == 214)  //随机道具
            {
                result = 3;
            }
            else if (objId == 208)  //问号箱子
            {
                result = 0;
            }
            else                    //其他
            {
                result = 7;
            }
        }

        return result;
    }

    public Vector3 GetNearestGoldBoxPos(Vector3 pos)
	{
        List<IncidentControlBase> tempList = new List<IncidentControlBase>();
        foreach (IncidentControlBase item in _goldBoxList)
        {
            // Gold boxes already triggered are left out.
            if (!item.IsTriggered)
            {
                tempList.Add(item);
            }
        }

        // Returned unchanged when no untriggered gold box remains, so callers can test for (-1000,
        // -1000, -1000).
        Vector3 nearestPos = new Vector3(-1000, -1000, -1000);
        float nearestDis = float.MaxValue;
        foreach (IncidentControlBase item in tempList)
        {
            // Squared distance keeps the same order as distance without a square root. Example:
            // from the origin, boxes at (3,0,0) and (0,2,0) give 9 and 4, so the second box wins.
            float dis = (item.transform.position - pos).sqrMagnitude;
            if (dis < nearestDis)
            {
                nearestPos = item.transform.position;
                nearestDis = dis;
            }
        }
        return nearestPos;
    }
}
