/*
 * Shared base for scene incidents: InitData fills the sibling IncidentData from the server object,
 * and the trigger child forwards enter, click and exit messages to the virtual handlers. The scene
 * manager calls IncidentTriggeredHandler when the server confirms a trigger. IsTriggered reads
 * IncidentData, so InitData must run before it or any handler.
 */
using UnityEngine;

public class IncidentControlBase : MonoBehaviour {

    /// <summary>
    /// Stays -1 until a successful response for object 111 or 112 sets it to 1 when it carries an
    /// award, else 0.
    /// </summary>
    public int getAwardStatus = -1;
    public ulong Uid;
    public int objectId;
    public bool isHasSend;
    public bool IsTriggered
    {
        get
        {

            return _incidentData.IsTriggered;
        }
    }
    protected IncidentData _incidentData;
    // Use this for initialization
    void Start () {
	
	}

    public virtual void InitData(torvatra.ClientObjectData data)
    {
        _incidentData = GetComponent<IncidentData>();
        // Nonzero server data, enterable triggers and random items start untriggered; anything
        // else starts as already triggered.
        if (data.data != 0)
        {
            _incidentData.IsTriggered = false;
        }
        else if (GetComponentInChildren<IncidentTriggerControl>().isCouldEnter)
        {
            _incidentData.IsTriggered = false;
        }
        else if (GetComponentInChildren<IncidentTriggerControl>().isRandomItem)
        {
            _incidentData.IsTriggered = false;
        }
        else
        {
            _incidentData.IsTriggered = true;
        }
        
        _incidentData.ObjectId = data.ObjectID;
        _incidentData.Uid = data.uidObject;
        Uid = data.uidObject;
        objectId = data.ObjectID;
    }

    public virtual void EnterTriggerHandler()
    {

    }

    public virtual void EnterTalkTriggerHandler()
    {

    }

    public virtual void EnterOnClickHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }

        SendTriggerToServer();
    }

    public virtual void ExitTriggerHandler()
    {

    }

    public virtual void IncidentTriggeredHandler(ulong playerId = 0)
    {
        _incidentData.IsTriggered = true;
    }

    protected void SendTriggerToServer()
    {
        // isHasSend blocks repeat requests until Scene1IncidentManager clears it on a successful
        // response.
        if (isHasSend)
        {
            return;
        }
        //发包
        torvatra.ReqTriggerEvent reqMsg = new torvatra.ReqTriggerEvent();
        reqMsg.SceneID = GameCarbonManager.Instance.GetSceneID();
        reqMsg.RoomID = GameCarbonManager.Instance.GetRoomID();
        reqMsg.uidActor = DmRuntimeData.Instance.GetActorUID();
        reqMsg.uidNpc = Uid;
        NetEngine.Instance.SendMsg<torvatra.ReqTriggerEvent>((ushort)torvatra.ClientCmd.CMD_REQ_TRIGGER_EVENT, reqMsg);
        isHasSend = true;
    }

    protected bool IsSelfTrigger(ulong playerId)
    {
        return DmRuntimeData.Instance.GetActorUID() == playerId;
    }
}
