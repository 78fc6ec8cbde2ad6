/*
 * Opens the answer panel when the player clicks an untriggered incident and marks the incident
 * triggered locally at once. When the panel reports it is done, or the player leaves the trigger,
 * it closes the panel and sends the number of correct answers to the server as the trigger
 * request's param.
 */
using UnityEngine;

public class BallAnsControl : IncidentControlBase {

    public delegate void AnswerFinished();

    private BallAnsUI _ui;
	// Use this for initialization
	void Start ()
	{
	   
	}

    public override void EnterOnClickHandler()
    {
        Debug.Log("收到...");
        if (_incidentData.IsTriggered)
        {
            return;
        }
        // Marking the incident triggered here with player id 0 makes later clicks return at the
        // check above, so the panel opens at most once per incident.
        IncidentTriggeredHandler(0);
        if (_ui != null)
        {
            return;
        }

        var ui = UIManager.Instance.push("Scene1Incident_BallAnsUI", "Prefabs/ModulePrefabs/Scene1Incident/BallAnsUI", null).gameObject.transform;
        ui.localScale = Vector3.one;
        ui.localPosition = Vector3.zero;
        _ui = ui.GetComponent<BallAnsUI>();
        _ui.ansFinsCallBack = AnswerFinishedHandler;
        _ui.Uid = Uid;
        _ui.initData(DataManager.Instance.ReadOneDataConfig<rallavio.ANSWER_SCENEINCIDNET_1_BALLOON_ARRAY>("rallavio_answer_sceneincident_1_balloon"), 1);
    }

    public override void ExitTriggerHandler()
    {
        DestoryUI();
    }

    private void AnswerFinishedHandler()
    {
        DestoryUI();
    }

    private void DestoryUI()
    {
        if (_ui)
        {
            // Read before OnlyDestroyUI, which sets _ui to null.
            int correctCount = _ui.correctCount;
            OnlyDestroyUI();
            SendTriggerToServer(correctCount);
        }
    }

    private void SendTriggerToServer(int count)
    {
        //发包
        torvatra.ReqTriggerEvent reqMsg = new torvatra.ReqTriggerEvent();
        reqMsg.SceneID = GameCarbonManager.Instance.GetSceneID();
        reqMsg.RoomID = GameCarbonManager.Instance.GetRoomID();
        reqMsg.uidActor = DmRuntimeData.Instance.GetActorUID();
        reqMsg.uidNpc = Uid;
        reqMsg.param = count;
        NetEngine.Instance.SendMsg<torvatra.ReqTriggerEvent>((ushort)torvatra.ClientCmd.CMD_REQ_TRIGGER_EVENT, reqMsg);
    }

    private void OnDestroy()
    {
        // Destroying the object only pops the panel, and no request is sent.
        OnlyDestroyUI();
    }

    private void OnlyDestroyUI()
    {
        if (_ui)
        {
            AssetLoader.Instance.pop();
        }
        _ui = null;
    }
}
