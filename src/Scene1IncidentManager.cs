/*
 * Tracks scene 1's incidents by uid and applies server results to them. A successful trigger
 * response or push calls the incident's IncidentTriggeredHandler, a failure hides the pending
 * random item box, and award pushes play a sound, queue an award effect and pick up any skill
 * item. Random item boxes start with two visible and up to two more are shown every five seconds.
 * Compass incidents ask this class where an unopened gold box lies. Receivers are registered in
 * Start and removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Scene1IncidentManager : SceneXIncidentManagerBase, IPacketReceiver
{
    public Camera curCamera;

    private Scene1CarManager _carManager;
    private Dictionary<ulong, IncidentControlBase> _incidentList = new Dictionary<ulong, IncidentControlBase>();
    private List<IncidentControlBase> _goldBoxList = new List<IncidentControlBase>();
    private List<IncidentControlBase> _randomItemList = new List<IncidentControlBase>();

    private float _startTime;
    private int _activeIndex;
    #region server
    public void onPacketArrived(torvatra.ClientCmd cmd, Packet packet)
    {
        switch (cmd)
        {
            case torvatra.ClientCmd.CMD_RES_TRIGGER_EVENT:
            case torvatra.ClientCmd.CMD_PSH_TRIGGER_EVENT:
            {
                var msg = packet.readPBBody<torvatra.ResTriggerEvent>();
                if ((int) msg.iRet == 0)
                {
                    // Responses and pushes share this path; only the response also updates award
                    // status and clears isHasSend.
                    if (cmd == torvatra.ClientCmd.CMD_RES_TRIGGER_EVENT)
                    {
                        int score = GetIncidentScore(msg.uidNpc);
                        if (score > 0)
                        {
                            torvatra.PshEventAward notice = new torvatra.PshEventAward();
                            notice.awardType = torvatra.PshEventAward.enAwardType.enAwardType_Score;
                            notice.uidNpc = msg.uidNpc;
                            notice.param1 = score;
                        }
                        if (_incidentList.ContainsKey(msg.uidNpc))
                        {
                            var objectId = _incidentList[msg.uidNpc].objectId;
                            if (objectId == 111 || objectId == 112)
                            {
                                _incidentList[msg.uidNpc].getAwardStatus = msg.hasAward ? 1 : 0;
                            }
                            // Clearing isHasSend lets the incident send another request.
                            _incidentList[msg.uidNpc].isHasSend = false;
                        }

                        
                    }
                    if (_incidentList.ContainsKey(msg.uidNpc))
                    {
                        // uidActor is passed so the incident can tell whether the local player
                        // triggered it.
                        _incidentList[msg.uidNpc].IncidentTriggeredHandler(msg.uidActor);
                    }
                }
                else
                {
                    // Any failed result hides and forgets the current random item box, whichever
                    // incident the request was for.
                    if (OtherManager.Instance.RandomItemBox != null)
                    {
                        OtherManager.Instance.RandomItemBox.SetActive(false);
                    }
                    OtherManager.Instance.RandomItemBox = null;
                }
                break;
            }
            case torvatra.ClientCmd.CMD_PHS_EVENT_AWARD:
                {
                    AwardGetHandler(packet.readPBBody<torvatra.PshEventAward>());
                    break;
                }
        }

    }
    #endregion

    void Start()
    {
        SceneIncidentManager.Instance.StartIncident(this, 1);
        _carManager = new Scene1CarManager();
        _carManager.Start(this);
        _startTime = Time.time;
        // AddIncident already shows the first two random boxes, so timed activation starts at
        // index 2.
        _activeIndex = 2;
        var eventMgr = NetEngine.Instance;
        eventMgr.addPacketReceiver(torvatra.ClientCmd.CMD_RES_TRIGGER_EVENT, this);
        eventMgr.addPacketReceiver(torvatra.ClientCmd.CMD_PSH_TRIGGER_EVENT, this);
        eventMgr.addPacketReceiver(torvatra.ClientCmd.CMD_PHS_EVENT_AWARD, this);

    }

    void OnDestroy()
    {
        var eventMgr = NetEngine.Instance;
        eventMgr.removePacketReceiver(torvatra.ClientCmd.CMD_RES_TRIGGER_EVENT, this);
        eventMgr.removePacketReceiver(torvatra.ClientCmd.CMD_PSH_TRIGGER_EVENT, this);
        eventMgr.removePacketReceiver(torvatra.ClientCmd.CMD_PHS_EVENT_AWARD, this);
    }

    public override void AddIncident(IncidentControlBase incident)
    {
        if (incident == null)
        {
            return;
        }
        // A duplicate uid keeps its first entry in the dictionary but is still added to the type
        // lists below.
        if (!_incidentList.ContainsKey(incident.Uid))
        {
            _incidentList.Add(incident.Uid, incident);
        }
        if (incident.objectId == 107)
        {
            _goldBoxList.Add(incident);
        }
        // Objects 109 go into _randomItemList and start hidden; only the first and second added
        // are shown at once.
        if (incident.objectId == 109)
        {
            _randomItemList.Add(incident);
            incident.gameObject.SetActive(false);
            if (_randomItemList.Count == 1 || _randomItemList.Count == 2)
            {
                incident.gameObject.SetActive(true);
            }
        }
        
    }

    /// <summary>
    /// Clears everything, then spawns the car again through _carManager.Start.
    /// </summary>
    public override void ResetIncident()
    {
        ClearIncident();
        if (_carManager != null)
        {
            _carManager.Start(this);
        }
    }

    /// <summary>
    /// Destroys every incident and resets the spawn timer, so random boxes start again after the
    /// first two.
    /// </summary>
    public override void ClearIncident()
    {
        foreach (var incident in _incidentList.Values)
        {
            Destroy(incident.gameObject);
        }
        _incidentList = new Dictionary<ulong, IncidentControlBase>();
        _goldBoxList = new List<IncidentControlBase>();
        _randomItemList = new List<IncidentControlBase>();
        _startTime = Time.time;
        _activeIndex = 2;
        if (_carManager != null)
        {
            _carManager.Clear(); 
        }
        IncidentAwardEffectManager.Instance.Clear();
    }

    void Update()
    {
        float now = Time.time;
        // Every 5 seconds up to two more random boxes are shown: with five boxes, 0 and 1 show at
        // start, 2 and 3 after 5 s, 4 after 10 s, and later ticks do nothing.
        if (now - _startTime > 5)
        {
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
        }
    }

    /// <summary>
    /// Returns 0 when no untriggered gold box remains, otherwise a code from 1 to 8 for the box's
    /// side relative to pos in the x-z plane.
    /// </summary>
    public int GetGoldBoxDirection(Vector3 pos)
    {
        IncidentControlBase goldBox = null;
        // The loop keeps the last untriggered box in list order.
        foreach (var box in _goldBoxList)
        {
            if (!box.IsTriggered)
            {
                goldBox = box;
            }
        }

        if (goldBox == null)
        {
            return 0;
        }
        var boxPos = goldBox.transform.position;
        int direction = 0;
        // Differences within 2 units count as level: 1 is +z, 2 is +z+x, 3 is +x, 4 is -z+x, 5 is
        // -z, 6 is -z-x, 7 is -x, and 8 is +z-x. A box at (5, 0, 10) with pos at the origin gives
        // 2.
        if (boxPos.z > pos.z + 2)
        {
            if (boxPos.x > pos.x + 2)
            {
                direction = 2;
            }
            else if (boxPos.x < pos.x - 2)
            {
                direction = 8;
            }
            else
            {
                direction = 1;
            }
        }
        else if (boxPos.z < pos.z - 2)
        {
            if (boxPos.x > pos.x + 2)
            {
                direction = 4;
            }
            else if (boxPos.x < pos.x - 2)
            {
                direction = 6;
            }
            else
            {
                direction = 5;
            }
        }
        else
        {
            // In the level z band there is no x margin, so an equal x gives 3.
            if (boxPos.x >= pos.x)
            {
                direction = 3;
            }
            else
            {
                direction = 7;
            }
        }

        return direction;
    }

    private void AwardGetHandler(torvatra.PshEventAward data)
    {
        AudioManager.Instance.playMusicByID(26);
        IncidentAwardEffectData effect = new IncidentAwardEffectData();
        effect.awardData = data;
        // The effect is queued only for a known incident, but a skill item in the award is picked
        // up either way.
        if (_incidentList.ContainsKey(data.uidNpc))
        {
            effect.pos = _incidentList[data.uidNpc].transform.position;
            IncidentAwardEffectManager.Instance.AddOneAward(effect);
        }
        if (data.SkillProp != null)
        {
            SkillItemUIControl.Instance.PickupOneItem(data.SkillProp.GoodsID, data.SkillProp.uidGoods);

        }
    }

    /// <summary>
    /// Scores by objectId: 107 gives 10, 109 gives 3, 111 and 112 give 0, and any other known
    /// incident gives 7; an unknown uid scores 0.
    /// </summary>
    private int GetIncidentScore(ulong uid)
    {
        int score = 0;
        if (_incidentList.ContainsKey(uid))
        {
            int id = _incidentList[uid].objectId;
            if (id == 107)
            {
                score = 10;
            }
            else if (id == 109)
            {
                score = 3;
            }
            else if (id == 111 || id == 112)
            {
                score = 0;
            }
            else
            {
                score = 7;
            }
            
        }
        return score;
    }
}
