/*
 * Controls a scene-incident figure that runs back and forth between its start and a destination
 * read from scene data. It stops and shows a question mark when the hero comes within about 2.24
 * units, and runs again when the hero leaves. The first click picks at random between a dialog
 * bubble and a balloon quiz, and the quiz's correct count, or 0 for the dialog, is reported to the
 * server at most once per object. Talk triggers only show a bubble, while leaving the trigger or
 * finishing the quiz closes the quiz and reports.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using torvatra;
using ProtoBuf;
using rallavio;
/// <summary>
/// 阿狄安娜小人追赶任务
/// </summary>
public class Scene5Yadianna:IncidentControlBase{

    private bool idle = true;
    private BallAnsUI _ui;
    private Vector3 _destPos;
    private Vector3 _startPos;

    void Start()
    {
        _startPos = transform.position;
        transform.FindChild("wenhao").gameObject.SetActive(false);
        // Marks the incident as not yet triggered, so the question mark can appear when the hero
        // approaches.
        _incidentData.IsTriggered = false;
        transform.FindChild("Athena@skin").GetComponent<Animator>().Play("run");
    }

    void Update()
    {
        //idle为真表示小人离玩家角色较远，正在来回跑动
        if (idle)
        {
            // 0.009 is a squared distance of about 0.095 units, so the figure turns around once it
            // is that close to either end.
            if ((transform.position - _startPos).sqrMagnitude < 0.009)
            {
                transform.LookAt(_destPos);
            }
            else if ((transform.position - _destPos).sqrMagnitude < 0.009)
            {
                transform.LookAt(_startPos);
            }

            // Moves 0.5 units per second along its facing.
            transform.Translate(Vector3.forward * Time.deltaTime * 0.5f);

            Vector3 heroPos = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            // 5 is a squared distance, so the hero must be within about 2.24 units.
            if ((transform.position - heroPos).sqrMagnitude < 5)
            {
                if (!_incidentData.IsTriggered)
                {
                    transform.FindChild("wenhao").gameObject.SetActive(true);
                }
                transform.FindChild("Athena@skin").GetComponent<Animator>().Play("stand");
                idle = false;
            }
        }
        else
        {
            Vector3 heroPos = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            // Leaving the range hides the question mark even after triggering, and the figure
            // starts running again.
            if ((transform.position - heroPos).sqrMagnitude > 5)
            {
                transform.FindChild("wenhao").gameObject.SetActive(false);
                transform.FindChild("Athena@skin").GetComponent<Animator>().Play("run");
                idle = true;
            }
        }
    }

    public override void InitData(ClientObjectData data)
    {
        base.InitData(data);

        // Reads position entry data2 + 2 for this object and uses only its first point; a null
        // result keeps the previous destination.
        Vector3[] destPosInfo = SceneIncidentManager.Instance.GetPosInfoByIdAndIndex(this.objectId, data.data2+1+1);
        if (destPosInfo != null)
        {
            _destPos = destPosInfo[0];
        }
    }

    public override void EnterOnClickHandler()
    {
        // Returns at once when the incident data is already marked triggered.
        if (_incidentData.IsTriggered)
        {
            return;
        }
        base.IncidentTriggeredHandler();
        transform.FindChild("wenhao").gameObject.SetActive(false);

        // Range with integer bounds excludes the maximum, so this gives 0 or 1 with equal chance.
        int narrayindex = UnityEngine.Random.Range(0, 2);
        switch (narrayindex)
        {
            case 1:             // 101任务  对话 50%概率
                //问号图标消失之后 出现一个小对话框 3行随机对话信息

                if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null)
                {
                    // If a dialog is already open, no new bubble is shown, but the report is still
                    // sent.
                    SendTriggerToServer(0);
                    return;
                }
                SCENE_INCIDENT_DIALOG aw_dialog_info = SceneIncidentManager.Instance.GetDialogById(this.objectId);
                // 0, 1 or 2 selects dialog1, dialog2 or dialog3.
                int narryindex2 = UnityEngine.Random.Range(0,3);
                string contentInfo = narryindex2 == 0 ? aw_dialog_info.dialog1 : narryindex2 == 1 ? aw_dialog_info.dialog2 : aw_dialog_info.dialog3;
                LoadDialog(contentInfo);
                SendTriggerToServer(0);
                break;
            case 0:             // 100任务  正确率 --50%概率
                // A quiz that is already open is left as is, and nothing is reported.
                if (_ui != null)
                {
                    return;
                }
                Transform ui = UIManager.Instance.push("Scene1Incident_BallAnsUI", "Prefabs/ModulePrefabs/Scene1Incident/BallAnsUI", null).gameObject.transform;
                ui.localScale = Vector3.one;
                ui.localPosition = Vector3.zero;
                _ui = ui.GetComponent<BallAnsUI>();
                // AnswerFinishedHandler closes the quiz and reports the correct count when the
                // player finishes.
                _ui.ansFinsCallBack = new BallAnsControl.AnswerFinished(AnswerFinishedHandler);
                _ui.Uid = this.Uid;
                _ui.initData(DataManager.Instance.ReadOneDataConfig<ANSWER_SCENEINCIDNET_1_BALLOON_ARRAY>("rallavio_answer_sceneincident_1_balloon"),1);
                break;
        }
    }


    private void LoadDialog(string str)                         // 小人发声
    {
        // The bubble is parented under the UI center, which is where the open-dialog checks
        // search.
        Transform goUI = ClientTool.load("Prefabs/PublicPrefabs/SceneIncidentDialog2").transform;
        goUI.SetParent(GlobalVar.center.transform, false);
        RectTransform rtText = goUI.FindChild("Text") as RectTransform;
        rtText.GetComponent<Text>().text = str;
        // The figure's world position is projected to screen space with the main camera, then back
        // into the UI camera's world space, and z is zeroed so the bubble sits on the UI plane.
        Vector3 v = Camera.main.WorldToScreenPoint(this.transform.position);
        v = GlobalVar.uiCamera.ScreenToWorldPoint(v);
        v.z = 0;
        goUI.position = v;
        // The bubble removes itself after a delay of 2, and DialogTrack keeps it tied to the
        // figure.
        goUI.gameObject.AddComponent<DelayAutoDestroy>().delayTime = 2;
        goUI.GetComponent<DialogTrack>().SetDialogObj(this.transform,rtText.GetComponent<Text>().text);
    }

    /// <summary>
    /// Shows a bubble when a talk trigger fires, without reporting to the server or changing the
    /// triggered state.
    /// </summary>
    public override void EnterTalkTriggerHandler()
    {
        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null)
        {
            return;
        }
        SCENE_INCIDENT_DIALOG aw_dialog_info = SceneIncidentManager.Instance.GetDialogById(this.objectId);
        int narryindex2 = UnityEngine.Random.Range(0, 3);
        string contentInfo = narryindex2 == 0 ? aw_dialog_info.dialog1 : narryindex2 == 1 ? aw_dialog_info.dialog2 : aw_dialog_info.dialog3;
        LoadDialog(contentInfo);
    }

    public override void ExitTriggerHandler() { 
        DestoryUI();
    }

    void AnswerFinishedHandler() {
        DestoryUI();
    }

    /// <summary>
    /// correctCount is read before closing, because closing drops the reference.
    /// </summary>
    void DestoryUI()
    {
        if (_ui != null)
        {
            int correct_num = _ui.correctCount;
            OnlyDestroyUI();
            // A quiz with no correct answers reports 0, the same value the dialog path sends.
            SendTriggerToServer(correct_num);
        }
    }

    void SendTriggerToServer(int type)
    {
        // isHasSend limits each object to one report.
        if (isHasSend)
        {
            return;
        }
        var req = new ReqTriggerEvent();
        req.SceneID = GameCarbonManager.Instance.GetSceneID();
        req.RoomID = GameCarbonManager.Instance.GetRoomID();
        req.uidActor = DmRuntimeData.Instance.GetActorUID();
        req.uidNpc = this.Uid;
        // Carries 0 from the dialog path or the correct count from the quiz.
        req.param = type;
        NetEngine.Instance.SendMsg((ushort)ClientCmd.CMD_REQ_TRIGGER_EVENT, req);
        isHasSend = true;
    }

    void OnDestroy()
    {
        // Destroying the figure closes the quiz without reporting.
        OnlyDestroyUI();
    }

    /// <summary>
    /// Closes an open quiz through AssetLoader.pop and drops the reference whether or not a quiz
    /// was open.
    /// </summary>
    void OnlyDestroyUI() {
        if (_ui != null)
        {
            AssetLoader.Instance.pop();
        }
        _ui = null;
    }
}
