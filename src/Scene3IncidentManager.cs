/*
 * Runs the incidents of scene 3. AddIncident indexes incident controls by Uid and sorts object ids
 * 306 and 307 into separate lists, keeping only the first two 307 items visible; Update then
 * reveals the rest two at a time every five seconds. Trigger packets from the network go through
 * onPacketArrived, which scores the incident on a response, shows the award effect, clears the
 * incident's send flag and forwards the trigger to the incident. Start registers with
 * SceneIncidentManager and with the network engine for three commands, and OnDestroy removes the
 * same three.
 */
using UnityEngine;
using torvatra;
using System.Collections.Generic;
using rallavio;

public class Scene3IncidentManager : SceneXIncidentManagerBase, IPacketReceiver
{
    public Transform actionModel;

    /// <summary>
    /// Time.time of the last five-second reveal tick in Update.
    /// </summary>
    private float _startTime = 0;
    /// <summary>
    /// Index of the next random item to reveal. It starts at 2 because AddIncident already leaves
    /// indices 0 and 1 visible.
    /// </summary>
    private int _activeIndex = 2;

    /// <summary>
    /// Every added incident, keyed by Uid. Trigger, score and award packets look up their target
    /// here.
    /// </summary>
    private Dictionary<ulong, IncidentControlBase> _incidentList = new Dictionary<ulong, IncidentControlBase>();
    /// <summary>
    /// Incidents with object id 306, in the order they were added.
    /// </summary>
    private List<IncidentControlBase> _goldBoxList = new List<IncidentControlBase>();
    /// <summary>
    /// Incidents with object id 307, in add order. Their position in this list is also the order in
    /// which they are revealed.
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

                    // Only an iRet of 0 goes on to score and forward the trigger. Any other value
                    // only hides OtherManager's random item box.
                    if ((int)data.iRet == 0)
                    {
                        // Scoring and clearing isHasSend happen only for CMD_RES_TRIGGER_EVENT. A
                        // CMD_PSH_TRIGGER_EVENT skips straight to forwarding.
                        if (cmd == ClientCmd.CMD_RES_TRIGGER_EVENT)
                        {
                            // An untracked uidNpc scores 0, so no score update is sent and no
                            // award effect is shown.
                            int score = GetIncidentScore(data.uidNpc);
                            if (score > 0)
                            {
                                TorvatraScoreManager.Instance.SendUpdateScore(score);

                                // The locally built score award goes through the same
                                // AwardGetHandler path as a pushed CMD_PHS_EVENT_AWARD, so it
                                // shows the same effect.
                                PshEventAward temp = new PshEventAward();
                                temp.awardType = PshEventAward.enAwardType.enAwardType_Score;
                                temp.uidNpc = data.uidNpc;
                                temp.param1 = score;
                                AwardGetHandler(temp);
                            }

                            if (_incidentList.ContainsKey(data.uidNpc))
                            {
                                // Clearing isHasSend lets the incident send another trigger
                                // request, since an incident's SendTriggerToServer (as in
                                // Scene4JieKeEnemy) returns early while the flag is set.
                                _incidentList[data.uidNpc].isHasSend = false;
                            }
                        }
                        if (_incidentList.ContainsKey(data.uidNpc))
                        {
                            // Runs for both the response and the push, and passes the acting
                            // player's uid to the incident.
                            _incidentList[data.uidNpc].IncidentTriggeredHandler(data.uidActor);
                        }
                    }
                    else
                    {
                        // The reference is dropped after hiding so it is not reused.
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
                    // Server-pushed awards go straight to the sound, effect and skill-item pickup
                    // path.
                    AwardGetHandler(packet.readPBBody<PshEventAward>());
                }
                break;
        }
    }

    private void Start()
    {
        // Registers this manager as the handler for scene number 3 before the packet receivers are
        // added.
        SceneIncidentManager.Instance.StartIncident(this, 3);

        NetEngine netEngine = NetEngine.Instance;
        netEngine.addPacketReceiver(ClientCmd.CMD_RES_TRIGGER_EVENT, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PSH_TRIGGER_EVENT, this);
        netEngine.addPacketReceiver(ClientCmd.CMD_PHS_EVENT_AWARD, this);
    }

    /// <summary>
    /// Mirrors Start one for one, removing each command receiver that Start adds.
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
        List<SCENE_INCIDENT_POSINFO> posList = DataManager.Instance.ReadOneDataConfig<SCENE_INCIDENT_POSINFO_ARRAY>("rallavio_sceneincident_3_posinfo").items;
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

        // A repeated Uid keeps the first control in the dictionary, but the object-id checks below
        // still run for the new one.
        if (!_incidentList.ContainsKey(incident.Uid))
        {
            _incidentList.Add(incident.Uid, incident);
        }

        if (incident.objectId == 306)
        {
            _goldBoxList.Add(incident);
        }
        // Each random item is hidden on add, and only the first two added are switched back on.
        // For example, the fifth item (index 4) first appears on the second five-second tick of
        // Update.
        if (incident.objectId == 307)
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
    /// Destroys every tracked object and replaces the collections instead of clearing them in
    /// place. _activeIndex is reset; _startTime is not.
    /// </summary>
    public override void ClearIncident()
    {
        foreach(var incident in _incidentList.Values){
			Destroy(incident.gameObject);
        }
		_incidentList = new Dictionary<ulong, IncidentControlBase>();
        IncidentAwardEffectManager.Instance.Clear();
        _goldBoxList = new List<IncidentControlBase>();
        _randomItemList = new List<IncidentControlBase>();
        // 2 matches the two random items that AddIncident will leave visible once the lists are
        // rebuilt.
        _activeIndex = 2;
    }

    private void Update()
    {
        // Time.time counts from application start and _startTime begins at 0, so the first tick
        // can fire on the first frame once more than 5 seconds of app time have passed.
        float time = Time.time - _startTime;
        if (time > 5)
        {

            // Reveals up to two items per tick. With 8 random items, indices 2-3, 4-5 and 6-7
            // appear on three successive ticks; an odd count ends with a single reveal.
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

            // The timer restarts on every tick, even when nothing was left to reveal.
            _startTime = Time.time;
        }
    }

    /// <summary>
    /// Sound 26 plays for every award, including one whose incident is not tracked.
    /// </summary>
    private void AwardGetHandler(PshEventAward data)
    {
        AudioManager.Instance.playMusicByID(26);

        IncidentAwardEffectData temp = new IncidentAwardEffectData();
        temp.awardData = data;
        // The effect is placed at the incident's world position, so it is skipped when uidNpc is
        // not tracked. The skill-item pickup below does not depend on this lookup.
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
    /// Maps an incident's object id to points: 306 gives 10, 307 gives 3, and any other tracked
    /// object gives 7. An untracked uid gives 0.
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
    /// Builds a fixed ClientObjectData list and puts it in place of SceneIncidentManager's
    /// clientObjectDataList. There are seven groups for object ids 301 to 307, each uid is the
    /// group base (10, 20, ... 70) plus the index within the group, data2 holds that index, and
    /// data is 1 except 0 for id 304.
    /// </summary>
    private void TempCreate()
    {

        List<ClientObjectData> objList = new List<ClientObjectData>();
        ClientObjectData incident = new ClientObjectData();

        for (int i = 0; i < 6; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 10 + (ulong)i;
            incident.ObjectID = (int)(301);
            incident.data = 1;
            incident.data2 = i;
            objList.Add(incident);
        }

        for (int i = 0; i < 6; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 20 + (ulong)i;
            incident.ObjectID = (int)(302);
            incident.data = 1;
            incident.data2 = i;
            objList.Add(incident);
        }
        for (int i = 0; i < 6; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 30 + (ulong)i;
            incident.ObjectID = (int)(303);
            incident.data = 1;
            incident.data2 = i;
            objList.Add(incident);
        }
        for (int i = 0; i < 6; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 40 + (ulong)i;
            incident.ObjectID = (int)(304);
            incident.data = 0;
            incident.data2 = i;
            objList.Add(incident);
        }
        for (int i = 0; i < 7; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 50 + (ulong)i;
            incident.ObjectID = (int)(305);
            incident.data = 1;
            incident.data2 = i;
            objList.Add(incident);
        }
        // Groups 306 and 307 have eight entries each (uids 60-67 and 70-77), so AddIncident would
        // show two of the eight 307 items at once.
        for (int i = 0; i < 8; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 60 + (ulong)i;
            incident.ObjectID = (int)(306);
            incident.data = 1;
            incident.data2 = i;
            objList.Add(incident);
        }
        for (int i = 0; i < 8; i++)
        {
            incident = new ClientObjectData();
            incident.uidObject = 70 + (ulong)i;
            incident.ObjectID = (int)(307);
            incident.data = 1;
            incident.data2 = i;
            objList.Add(incident);
        }
        SceneIncidentManager.Instance.clientObjectDataList = objList;
    }
}
