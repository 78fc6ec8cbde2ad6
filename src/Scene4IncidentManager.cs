/*
 * Runs the incidents of scene 4 in the same way as the scene 3 manager. Incident controls are
 * indexed by Uid, object id 414 goes to a gold-box list, and 415 goes to a random-item list whose
 * first two entries stay visible while Update reveals two more every five seconds. Trigger packets
 * forward the trigger to the incident and, on CMD_RES_TRIGGER_EVENT, clear its send flag; award
 * pushes play a sound, show an effect and pick up skill items. Start registers for scene 4 and
 * three network commands, and OnDestroy removes them.
 */
using UnityEngine;
using torvatra;

using System.Collections.Generic;
using rallavio;

public class Scene4IncidentManager : SceneXIncidentManagerBase, IPacketReceiver
{
    public Transform actionModel;

    /// <summary>
    /// Time.time of the last reveal tick.
    /// </summary>
    private float _startTime = 0;
    /// <summary>
    /// Index of the next random item to reveal. Indices 0 and 1 are already shown by AddIncident.
    /// </summary>
    private int _activeIndex = 2;

    /// <summary>
    /// Added incidents keyed by Uid, used as the lookup for every incoming trigger and award.
    /// </summary>
    private Dictionary<ulong, IncidentControlBase> _incidentList = new Dictionary<ulong, IncidentControlBase>();
    private List<IncidentControlBase> _goldBoxList = new List<IncidentControlBase>();
    /// <summary>
    /// Object id 415 incidents in add order, which is also their reveal order.
    /// </summary>
    private List<IncidentControlBase> _randomItemList = new List<IncidentControlBase>();

    void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case ClientCmd.CMD_RES_TRIGGER_EVENT:
            case ClientCmd.CMD_PSH_TRIGGER_EVENT:
                {
                    ResTriggerEvent data = packet.readPBBody<ResTriggerEvent>();

                    // Only an iRet of 0 reaches the incident. A nonzero result hides
                    // OtherManager's random item box and drops the reference to it.
                    if ((int)data.iRet == 0)
                    {
                        // Only CMD_RES_TRIGGER_EVENT clears the incident's isHasSend flag, which
                        // lets it send a new request. Pushed triggers are only forwarded.
                        if (cmd == ClientCmd.CMD_RES_TRIGGER_EVENT)
                        {
                            int score = GetIncidentScore(data.uidNpc);
                            if (score > 0)
                            {
                                PshEventAward temp = new PshEventAward();
                                temp.awardType = PshEventAward.enAwardType.enAwardType_Score;
                                temp.uidNpc = data.uidNpc;
                                temp.param1 = score;
                            }

                            if (_incidentList.ContainsKey(data.uidNpc))
                            {
                                _incidentList[data.uidNpc].isHasSend = false;
                            }
                        }
                        if (_incidentList.ContainsKey(data.uidNpc))
                        {
                            // Passes the actor uid to the incident for both the response and the
                            // push.
                            _incidentList[data.uidNpc].IncidentTriggeredHandler(data.uidActor);
                        }
                    }
                    else
                    {
                        if (OtherManager.Instance.RandomItemBox != null)
                        {
                            OtherManager.Instance.RandomItemBox.SetActive(false);
                            OtherManager.Instance.RandomItemBox = null;
                        }
                    }
                }
                break;
            case ClientCmd.CMD_PHS_EVENT_AWARD:
                {
                    AwardGetHandler(packet.readPBBody<PshEventAward>());
                }
                break;
        }
    }

    private void Start()
    {
        // Registers for scene number 4 before the packet receivers are added.
        SceneIncidentManager.Instance.StartIncident(this, 4);

        NetEngine netEngine = NetEngine.Instance;
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_TRIGGER_EVENT, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PSH_TRIGGER_EVENT, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PHS_EVENT_AWARD, this);
    }

    /// <summary>
    /// Removes the same three command receivers that Start adds.
    /// </summary>
    private void OnDestroy()
    {
        NetEngine netEngine = NetEngine.Instance;
        netEngine.removePacketReceiver(ClientCmd.CMD_RES_TRIGGER_EVENT, this);
        netEngine.removePacketReceiver(ClientCmd.CMD_PSH_TRIGGER_EVENT, this);
        netEngine.removePacketReceiver(ClientCmd.CMD_PHS_EVENT_AWARD, this);
    }

    private void CreateFixedPosIncident()
    {
        List<SCENE_INCIDENT_POSINFO> posList = DataManager.Instance.ReadOneDataConfig<SCENE_INCIDENT_POSINFO_ARRAY>("rallavio_sceneincident_4_posinfo").items;
        foreach (var pos in posList)
        {
            if (pos.incidentId > 10000)
            {
                // 固定位置事件
            }
        }
    }

    public override void AddIncident(IncidentControlBase incident)
    {
        if (incident == null)
        {
            return;
        }

        // For a duplicate Uid, the dictionary keeps the first control, while the id checks below
        // still add the new one to a list.
        if (!_incidentList.ContainsKey(incident.Uid))
        {
            _incidentList.Add(incident.Uid, incident);
        }

        if (incident.objectId == 414)
        {
            _goldBoxList.Add(incident);
        }
        // Hidden on add unless it is among the first two. For example, the third 415 item stays
        // hidden until the first reveal tick.
        if (incident.objectId == 415)
        {
            _randomItemList.Add(incident);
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

    /// <summary>
    /// Replaces the collections and resets the reveal index; the timer keeps its value.
    /// </summary>
    public override void ClearIncident()
    {
        foreach (var incident in _incidentList.Values)
        {
            Destroy(incident.gameObject);
        }
        _incidentList = new Dictionary<ulong, IncidentControlBase>();
        IncidentAwardEffectManager.Instance.Clear();
        _goldBoxList = new List<IncidentControlBase>();
        _randomItemList = new List<IncidentControlBase>();
        // Back to 2 because the first two items of a rebuilt list are shown by AddIncident.
        _activeIndex = 2;
    }

    private void Update()
    {
        // Because _startTime starts at 0 and Time.time is measured from app start, the first tick
        // may come on the very first frame.
        float time = Time.time - _startTime;
        if (time > 5)
        {

            // Reveals at most two items per tick and stops once the list is used up, while later
            // ticks keep resetting the timer.
            if (_activeIndex < _randomItemList.Count)
            {
                _randomItemList[_activeIndex].gameObject.SetActive(true);
                ++_activeIndex;
                if (_activeIndex < _randomItemList.Count)
                {
                    _randomItemList[_activeIndex].gameObject.SetActive(true);
                    ++_activeIndex;
                }
            }

            _startTime = Time.time;
        }
    }

    private void AwardGetHandler(PshEventAward data)
    {
        // Sound 26 plays before the uid check, so it also plays for incidents that are not
        // tracked.
        AudioManager.Instance.playMusicByID(26);

        IncidentAwardEffectData temp = new IncidentAwardEffectData();
        temp.awardData = data;
        // The effect needs the incident's position. An untracked uid gets no effect but can still
        // get the skill item below.
        if (_incidentList.ContainsKey(data.uidNpc))
        {
            temp.pos = _incidentList[data.uidNpc].transform.position;
            IncidentAwardEffectManager.Instance.AddOneAward(temp);
        }
        torvatra.ClientGoodsData skillProp = data.SkillProp;
        if (skillProp != null)
        {
            SkillItemUIControl.Instance.PickupOneItem(skillProp.GoodsID, skillProp.uidGoods);
        }

    }

    /// <summary>
    /// Returns 10 for object id 306, 3 for 307, 7 for any other tracked id, and 0 for an untracked
    /// uid.
    /// </summary>
    private int GetIncidentScore(ulong uid)
    {
        int score = 0;
        if (_incidentList.ContainsKey(uid))
        {
            int objID = _incidentList[uid].objectId;
            if (objID == 306)
            {
                score = 10;
            }
            else if (objID == 307)
            {
                score = 3;
            }
            else
            {
                score = 7;
            }

        }
        return score;
    }

    /// <summary>
    /// Puts 17 fixed entries in place of SceneIncidentManager's clientObjectDataList: 4 of id 401,
    /// 4 of 402, 6 of 403, 2 of 404 and 1 of 405. Their uids are 10+i, 20+i, 30+i, 40+i and 50+i.
    /// </summary>
    private void TempCreate()
    {

        List<ClientObjectData> objList = new List<ClientObjectData>();
        ClientObjectData incident = new ClientObjectData();

        for (int i = 0; i < 4; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 10 + (ulong)i;
            incident.ObjectID = (int)(401);
            incident.data = 1;
            incident.data2 = i;
            objList.Add(incident);
        }

        for (int i = 0; i < 4; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 20 + (ulong)i;
            incident.ObjectID = (int)(402);
            incident.data = 1;
            incident.data2 = i;
            objList.Add(incident);
        }
        for (int i = 0; i < 6; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 30 + (ulong)i;
            incident.ObjectID = (int)(403);
            incident.data = 1;
            incident.data2 = i;
            objList.Add(incident);
        }
        for (int i = 0; i < 2; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 40 + (ulong)i;
            incident.ObjectID = (int)(404);
            // Only the 404 group has data 0. Every other entry has data 1, and data2 holds the
            // index within its group.
            incident.data = 0;
            incident.data2 = i;
            objList.Add(incident);
        }
        for (int i = 0; i < 1; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 50 + (ulong)i;
            incident.ObjectID = (int)(405);
            incident.data = 1;
            incident.data2 = i;
            objList.Add(incident);
        }
        SceneIncidentManager.Instance.clientObjectDataList = objList;
    }

}
