/*
 * Runs scene 5's incidents. It registers with SceneIncidentManager, keeps every added incident by
 * Uid, and listens to NetEngine for trigger-event replies, trigger pushes and award pushes. A
 * successful reply to this client's own request adds a score from the incident's objectId, shows
 * the award and lets that incident send again. Every successful reply or push marks the incident
 * triggered for the acting player. Incidents with objectId 514 are revealed two at a time every
 * five seconds, and those with 513 by four random picks on the next tick after an add.
 */
using UnityEngine;
using System.Collections.Generic;
using torvatra;

public class Scene5IncidentManager : SceneXIncidentManagerBase, IPacketReceiver
{
    public Transform actionModel;

    private float _startTime = 0.0f;
    /// <summary>
    /// Index of the next random item to reveal; the first two are shown as they are added, so
    /// reveals start at index 2.
    /// </summary>
    private int _activeIndex = 2;

    /// <summary>
    /// Keyed by incident Uid, the same id that server messages carry in uidNpc.
    /// </summary>
    private Dictionary<ulong, IncidentControlBase> _incidentList = new Dictionary<ulong, IncidentControlBase>();
    private List<IncidentControlBase> _goldBoxList = new List<IncidentControlBase>();
    private List<IncidentControlBase> _randomItemList = new List<IncidentControlBase>();

    void IPacketReceiver.onPacketArrived(ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case ClientCmd.CMD_RES_TRIGGER_EVENT:
            case ClientCmd.CMD_PSH_TRIGGER_EVENT:
                ResTriggerEvent res = packet.readPBBody<ResTriggerEvent>();
                if (res.iRet == 0)
                {
                    if (cmd == ClientCmd.CMD_RES_TRIGGER_EVENT)
                    {
                        // Only CMD_RES_TRIGGER_EVENT, the reply to this client's request, awards
                        // score; pushes skip this block.
                        int score = GetIncidentScore(res.uidNpc);
                        if (score > 0)
                        {
                            TorvatraScoreManager.Instance.SendUpdateScore(score);
                            PshEventAward data = new PshEventAward();
                            data.awardType = PshEventAward.enAwardType.enAwardType_Score;
                            data.uidNpc = res.uidNpc;
                            data.param1 = score;
                            AwardGetHandler(data);
                        }

                        if (_incidentList.ContainsKey(res.uidNpc))
                        {
                            // Clears the incident's one-shot send guard so it can report again.
                            _incidentList[res.uidNpc].isHasSend = false;
                        }
                    }

                    if (_incidentList.ContainsKey(res.uidNpc))
                    {
                        // Both the reply and the push reach this point, so every client marks the
                        // incident triggered by uidActor.
                        _incidentList[res.uidNpc].IncidentTriggeredHandler(res.uidActor);
                    }
                }
                else
                {
                    //强制消除
                    if (OtherManager.Instance.RandomItemBox != null)
                    {
                        // A failed reply hides OtherManager's RandomItemBox and drops the
                        // reference to it.
                        OtherManager.Instance.RandomItemBox.SetActive(false);
                    }
                    OtherManager.Instance.RandomItemBox = null;
                }
                break;
            case ClientCmd.CMD_PHS_EVENT_AWARD:
                AwardGetHandler(packet.readPBBody<PshEventAward>());
                break;
        }
    }

    void Start()
    {
        // Registers this manager for scene 5; the three receivers added here are removed in
        // OnDestroy, so the two lists must stay in step.
        SceneIncidentManager.Instance.StartIncident(this, 5);
        NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_RES_TRIGGER_EVENT, this);
        NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_PSH_TRIGGER_EVENT, this);
        NetEngine.Instance.addPacketReceiver(ClientCmd.CMD_PHS_EVENT_AWARD, this);
    }

    void OnDestroy()
    {
        NetEngine.Instance.removePacketReceiver(ClientCmd.CMD_RES_TRIGGER_EVENT, this);
        NetEngine.Instance.removePacketReceiver(ClientCmd.CMD_PSH_TRIGGER_EVENT, this);
        NetEngine.Instance.removePacketReceiver(ClientCmd.CMD_PHS_EVENT_AWARD, this);
    }

    private void CreateFixedPosIncident()
    {
        List<rallavio.SCENE_INCIDENT_POSINFO> item = DataManager.Instance.ReadOneDataConfig<rallavio.SCENE_INCIDENT_POSINFO_ARRAY>("rallavio_sceneincident_5_posinfo").items;
        foreach (var info in item)
        {
        }
    }

    public override void AddIncident(IncidentControlBase incident)
    {
        if (incident == null)
        {
            return;
        }

        // A duplicate Uid keeps the first entry in the dictionary, but the incident is still
        // appended to the lists below.
        if (!_incidentList.ContainsKey(incident.Uid))
        {
            _incidentList.Add(incident.Uid, incident);
        }

        if (incident.objectId == 513)
        {
            _goldBoxList.Add(incident);
            incident.gameObject.SetActive(false);
        }

        if (incident.objectId == 514)
        {
            _randomItemList.Add(incident);
            incident.gameObject.SetActive(false);

            // Only the first two random items start visible; Update reveals the rest.
            if (_randomItemList.Count <= 2)
            {
                incident.gameObject.SetActive(true);
            }
        }

        // Each added incident re-arms the gold box reveal in Update.
        isHideGold = true;
    }

    public override void ResetIncident()
    {
        ClearIncident();
    }

    public override void ClearIncident()
    {
        foreach (IncidentControlBase value in _incidentList.Values)
        {
            // Destroys every registered incident object before the collections are replaced.
            Destroy(value.gameObject);
        }
        _incidentList = new Dictionary<ulong, IncidentControlBase>();

        IncidentAwardEffectManager.Instance.Clear();
        _goldBoxList = new List<IncidentControlBase>();
        _randomItemList = new List<IncidentControlBase>();
        // Reset to 2 to match the two random items shown as they are added.
        _activeIndex = 2;
    }

    private bool isHideGold = true;
    void Update()
    {
        float time = Time.time - _startTime;
        // Once more than five seconds have passed since _startTime, the reveal runs and the timer
        // restarts; _startTime begins at 0, so the first run comes about five seconds after the
        // game started.
        if (time > 5.0f)
        {
            // Reveals up to two more random items per tick. Example: with 6 items, indices 2 and 3
            // show at the first tick, 4 and 5 at the next, and then nothing.
            if (_activeIndex < _randomItemList.Count)
            {
                _randomItemList[_activeIndex].gameObject.SetActive(true);

                _activeIndex++;
                if (_activeIndex < _randomItemList.Count)
                {
                    _randomItemList[_activeIndex].gameObject.SetActive(true);
                    _activeIndex++;
                }
            }
            _startTime = Time.time;

            if (isHideGold && _goldBoxList.Count > 0)
            {
                // Picks come from the first min(6, count) boxes and may repeat, so one to four
                // boxes appear. Example: with 3 boxes, each of the four picks is 0, 1 or 2.
                int range = Mathf.Min(6, _goldBoxList.Count);
                int ran = Random.Range(0, range);
                _goldBoxList[ran].gameObject.SetActive(true);
                ran = Random.Range(0, range);
                _goldBoxList[ran].gameObject.SetActive(true);
                ran = Random.Range(0, range);
                _goldBoxList[ran].gameObject.SetActive(true);
                ran = Random.Range(0, range);
                _goldBoxList[ran].gameObject.SetActive(true);
                isHideGold = false;
            }
        }
    }

    private void AwardGetHandler(PshEventAward data)
    {
        AudioManager.Instance.playMusicByID(26);

        IncidentAwardEffectData data2 = new IncidentAwardEffectData();
        data2.awardData = data;
        // The effect needs a position, so awards for unknown Uids skip it.
        if (_incidentList.ContainsKey(data.uidNpc))
        {
            data2.pos = _incidentList[data.uidNpc].transform.position;
            IncidentAwardEffectManager.Instance.AddOneAward(data2);
        }

        ClientGoodsData item = data.SkillProp;
        // An award that carries a skill item also hands it to the item UI.
        if (item != null)
        {
            SkillItemUIControl.Instance.PickupOneItem(item.GoodsID, item.uidGoods);
        }
    }

    private int GetIncidentScore(ulong uid)
    {
        int score = 0;
        // Unknown Uids score 0. A registered incident scores 10 for objectId 306, 3 for 307 and 7
        // otherwise, so its score is always positive.
        if (_incidentList.ContainsKey(uid))
        {
            int type = _incidentList[uid].objectId;

            if (type == 306)
            {
                score = 10;
            }
            else if (type == 307)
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
}
