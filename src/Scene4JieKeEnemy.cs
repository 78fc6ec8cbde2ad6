/*
 * Runs an NPC incident. Update turns a question-mark marker on when the hero comes within range
 * and the incident is not yet triggered, and turns it off when the hero leaves. A click marks the
 * incident triggered and then randomly either shows a spoken line and reports to the server at
 * once, or opens a balloon quiz whose correct-answer count is sent when the quiz ends or the
 * player leaves the trigger. SendTriggerToServer sends at most one request until isHasSend is
 * cleared.
 */
using UnityEngine;
using rallavio;
using torvatra;

public class Scene4JieKeEnemy : IncidentControlBase {

    /// <summary>
    /// The open quiz UI. A non-null value also blocks opening a second quiz.
    /// </summary>
    private BallAnsUI _ui = null;

    private Vector3 _destPos;
    private Vector3 _startPos;

    /// <summary>
    /// True while waiting for the hero to come near and false while the hero is near, so the
    /// approach branch runs once per approach.
    /// </summary>
    bool idle = true;
    void Start()
    {
        _startPos = transform.position;
        transform.FindChild("wenhao").gameObject.SetActive(false);
        transform.FindChild("Jack@skin").GetComponent<Animator>().Play("stand");
    }
	
	// Update is called once per frame
	void Update () 
    {
        // The rotation is forced to a fixed yaw of 39 degrees on every frame.
        transform.rotation = Quaternion.Euler(0, 39, 0);
        if (idle)
        {
            if ((transform.position - _startPos).sqrMagnitude < 0.009)
            {
            }
            else if ((transform.position - _destPos).sqrMagnitude < 0.009)
            {
            }
            Vector3 world = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            // A sqrMagnitude of 5 is a distance of about 2.24 units. The same threshold is used
            // for leaving, so the state switches once per crossing.
            if ((transform.position - world).sqrMagnitude < 5)
            {
                if (!_incidentData.IsTriggered)
                {
                    transform.FindChild("wenhao").gameObject.SetActive(true);
                }
                transform.FindChild("Jack@skin").GetComponent<Animator>().Play("stand");
                idle = false;
            }

        }
        else
        {
            Vector3 world = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            if ((transform.position - world).sqrMagnitude > 5)
            {
                transform.FindChild("wenhao").gameObject.SetActive(false);
                idle = true;
            }
        }
	}

    public override void InitData(ClientObjectData data)
    {
        base.InitData(data);
        
        _destPos = _startPos;
    }

    public override void EnterOnClickHandler()
    {
        if (_incidentData.IsTriggered) return;

        IncidentTriggeredHandler(0); 
        transform.FindChild("wenhao").gameObject.SetActive(false);



        // Random.Range with int bounds excludes the upper bound, so index is 0 or 1, an even split
        // between the quiz and the dialog.
        int index = Random.Range(0, 2);
        switch (index)
        {
            case 1:
                {
                    // If a dialog is already shown, no new one is added, but the trigger is still
                    // reported with param 0.
                    if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null)
                    {
                        SendTriggerToServer(0);
                        return;
                    }

                    SCENE_INCIDENT_DIALOG dialog = SceneIncidentManager.Instance.GetDialogById(this.objectId);

                    // The value is 0 or 1, so only dialog1 or dialog2 is used, paired with sound
                    // 121 or 122.
                    int randomIndex = Random.Range(0, 2);

                    AudioManager.Instance.playMusicByID(121 + randomIndex);

                    int aindex = randomIndex;
                    string dialogTxt = aindex == 0 ? dialog.dialog1 : (aindex == 1 ? dialog.dialog2 : dialog.dialog3);

                    LoadDialog(dialogTxt);

                    SendTriggerToServer(0);
                }
                break;
            case 0:
                {
                    // If a quiz is already open, the click ends here and nothing is pushed a
                    // second time.
                    if (_ui != null) return;

                    Transform ui_trans = UIManager.Instance.push("Scene1Incident_BallAnsUI", "Prefabs/ModulePrefabs/Scene1Incident/BallAnsUI").gameObject.transform;
                    ui_trans.localScale = Vector3.one;
                    ui_trans.localPosition = Vector3.zero;
                    _ui = ui_trans.GetComponent<BallAnsUI>();

                    // When the quiz ends it calls back here, which sends correctCount to the
                    // server.
                    _ui.ansFinsCallBack = AnswerFinishedHandler;

                    _ui.Uid = this.Uid;

                    _ui.initData(DataManager.Instance.ReadOneDataConfig<ANSWER_SCENEINCIDNET_1_BALLOON_ARRAY>("rallavio_answer_sceneincident_1_balloon"), 1);
                }
                break;
        }
    }

    public override void EnterTalkTriggerHandler()
    {
        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null) return;

        SCENE_INCIDENT_DIALOG dialog = SceneIncidentManager.Instance.GetDialogById(this.objectId);

        // The value is 0 to 2, so any of the three dialog lines can appear.
        int index = Random.Range(0, 3);
        string dialogTxt = index == 0 ? dialog.dialog1 : (index == 1 ? dialog.dialog2 : dialog.dialog3);

        LoadDialog(dialogTxt);
    }

    private void LoadDialog(string str)
    {
        Transform trans = ClientTool.load("Prefabs/PublicPrefabs/SceneIncidentDialog2").transform;
        trans.SetParent(GlobalVar.center.transform, false);

        RectTransform rect = trans.FindChild("Text") as RectTransform;
        rect.GetComponent<UnityEngine.UI.Text>().text = str;

        // Projects the NPC from the main camera's screen space into the UI camera's world space
        // and flattens z, so the bubble sits on the UI plane.
        Vector3 worldpos = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 dialogUIPos = GlobalVar.uiCamera.ScreenToWorldPoint(worldpos);
        dialogUIPos.z = 0;
        trans.position = dialogUIPos;
        trans.gameObject.AddComponent<DelayAutoDestroy>().delayTime = 2;
        trans.GetComponent<DialogTrack>().SetDialogObj(transform, rect.GetComponent<UnityEngine.UI.Text>().text);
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
        // correctCount is read before the UI is popped, because OnlyDestroyUI sets _ui to null.
        if(_ui)
        {
            int type = _ui.correctCount;
            OnlyDestroyUI();

            SendTriggerToServer(type);
        }
    }

    private void SendTriggerToServer(int type)
    {
        // isHasSend blocks repeat requests until a scene manager's CMD_RES_TRIGGER_EVENT handler
        // resets it.
        if (isHasSend) return;

        ReqTriggerEvent trigger = new ReqTriggerEvent();


        trigger.SceneID = GameCarbonManager.Instance.GetSceneID();
        trigger.RoomID = GameCarbonManager.Instance.GetRoomID();
        trigger.uidActor = DmRuntimeData.Instance.GetActorUID();
        trigger.uidNpc = Uid;
        trigger.param = type;
        NetEngine.Instance.SendMsg<ReqTriggerEvent>((ushort)ClientCmd.CMD_REQ_TRIGGER_EVENT, trigger);
        isHasSend = true;
    }

    void OnDestroy()
    {
        OnlyDestroyUI();
    }

    /// <summary>
    /// Pops the loader only when a quiz is open. OnDestroy also takes this path, which closes the
    /// quiz without reporting a result.
    /// </summary>
    void OnlyDestroyUI()
    {
        if(_ui)
        {
            AssetLoader.Instance.pop();
        }
        _ui = null;
    }
}
