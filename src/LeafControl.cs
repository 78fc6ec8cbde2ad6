/*
 * Plays leaf particles while a player is inside the trigger and may open a balloon quiz once. The
 * quiz's correct-answer count goes to the server, and the quiz closes itself unreported after 5 s.
 */
using UnityEngine;

public class LeafControl : IncidentControlBase
{
    private LeafEffectControl _control;
    /// <summary>
    /// This field is static, so it is shared by every LeafControl: the first leaf entered makes the
    /// only roll. Start and OnDestroy reset it.
    /// </summary>
    private static bool _isQuestion = false;

    private BallAnsUI _ui;   //球的答题ui，这里只是为了判断之用才存储的

    private float _startTime;
    void Start()
	{
        _control = GetComponent<LeafEffectControl>();
        _control.StopPS();
        _isQuestion = false;
    }

    void Update()
    {
        // A quiz still open more than 5 s after it was shown is closed without sending a count.
        if (_ui && Time.time - _startTime > 5f)
        {
            OnlyDestroyUI();
        }
    }
    public override void EnterTriggerHandler()
    {
        AudioManager.Instance.playMusicByID(51);
        _control.StartPS();
        if (!_isQuestion)
        {
            // ran is 0 to 9, so ran < 4 opens the quiz on 4 of 10 rolls.
            int ran = Random.Range(0, 10);
            if (ran < 4)
            {
                Transform questionSay = UIManager.Instance.push("Scene1Incident_BallAnsUI", "Prefabs/ModulePrefabs/Scene1Incident/BallAnsUI").gameObject.transform;
                questionSay.localScale = Vector3.one;
                questionSay.localPosition = Vector3.zero;
                _ui = questionSay.GetComponent<BallAnsUI>();
                _ui.ansFinsCallBack = AnswerFinishedHandler;
                _ui.Uid = Uid;
                _ui.initData(DataManager.Instance.ReadOneDataConfig<rallavio.ANSWER_SCENEINCIDNET_1_BALLOON_ARRAY>("rallavio_answer_sceneincident_1_balloon"), 2); //stage2为两分钟
                _isQuestion = true;
                _startTime = Time.time;
            }

            // Set whether or not the quiz opened, so the roll is never repeated.
            _isQuestion = true;
        }
    }

    private void AnswerFinishedHandler()
    {
        DestoryUI();
    }

    private void DestoryUI()
    {
        if (_ui)
        {
            // Read before OnlyDestroyUI, which nulls _ui.
            int count = _ui.correctCount;
            OnlyDestroyUI();
            SendTriggerToServer(count);
        }
        
    }

    /// <summary>
    /// Reports this leaf's Uid, with the answer count carried in param.
    /// </summary>
    private void SendTriggerToServer(int count)
    {
        torvatra.ReqTriggerEvent data = new torvatra.ReqTriggerEvent();
        data.SceneID = GameCarbonManager.Instance.GetSceneID();
        data.RoomID = GameCarbonManager.Instance.GetRoomID();
        data.uidActor = DmRuntimeData.Instance.GetActorUID();
        data.uidNpc = Uid;
        data.param = count;

        NetEngine.Instance.SendMsg((ushort)torvatra.ClientCmd.CMD_REQ_TRIGGER_EVENT, data);
    }

    public override void EnterOnClickHandler()
    {
    }

    public override void ExitTriggerHandler()
    {
        _control.StopPS();
    }

    private void OnDestroy()
    {
        _isQuestion = false;
        OnlyDestroyUI();
    }

    private void OnlyDestroyUI()
    {
        // pop runs only while a quiz is held, and _ui is then nulled, so the calls from Update,
        // the callback and OnDestroy pop at most once.
        if (_ui)
        {
            AssetLoader.Instance.pop();
        }
        _ui = null;
    }
}
