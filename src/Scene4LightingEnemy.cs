/*
 * Drives a clickable enemy incident that shows its "wenhao" child while the local hero is within
 * range and the incident is still untriggered. A click marks the incident triggered and opens the
 * MushroomGuessNumUI. When that UI reports completion, or the player leaves the trigger, DestoryUI
 * sends the answer to the server once. On a wrong answer it also plays an attack effect and
 * freezes the local player for two seconds. A talk trigger instead shows one of three configured
 * dialog lines in a bubble placed over the enemy.
 */
using UnityEngine;
using torvatra;

public class Scene4LightingEnemy : IncidentControlBase
{
    private MushroomGuessNumUI _ui;

    private Vector3 _destPos;
    private Vector3 _startPos;

    /// <summary>
    /// True while the hero is out of range; Update flips it only when the hero crosses the
    /// boundary, so the marker is shown or hidden once per crossing rather than every frame.
    /// </summary>
    private bool idle = true;

    void Start()
    {
        _startPos = transform.position;

        transform.FindChild("wenhao").gameObject.SetActive(false);
    }

    void Update()
    {
        if (transform.FindChild("Sculpture_03_001 (1)/effect_kukulattack").gameObject.activeSelf)
        {

        }

        if (idle)
        {
            if ((transform.position - _startPos).sqrMagnitude < 0.009f) 
            {

            }
            else if ((transform.position - _destPos).sqrMagnitude < 0.009f)
            {

            }

            // Squared distance avoids a square root: below 5 means closer than about 2.24 units.
            // The hero is looked up by path every frame, so ActorRoot/HeroPlayer must exist
            // whenever this runs.
            Vector3 HeroPlayer = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            if ((transform.position - HeroPlayer).sqrMagnitude < 5f)
            {
                if (!_incidentData.IsTriggered)
                {
                    transform.FindChild("wenhao").gameObject.SetActive(true);
                }
                idle = false;
            }
        }
        else
        {
            Vector3 HeroPlayer = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            // Leaving needs a squared distance above 5, so at exactly 5 neither branch changes
            // idle.
            if ((transform.position - HeroPlayer).sqrMagnitude > 5f)
            {
                transform.FindChild("wenhao").gameObject.SetActive(false);
                idle = true;
            }
        }
    }

    public override void InitData(torvatra.ClientObjectData data)
    {
        base.InitData(data);
        // Copies whatever _startPos holds at this point; only Start records it.
        _destPos = _startPos;
    }

    public override void EnterOnClickHandler()
    {
        // Once the incident is triggered, further clicks do nothing, so the guess UI opens at most
        // once per untriggered state.
        if (_incidentData.IsTriggered)
        {
            return;
        }

        IncidentTriggeredHandler();
        transform.FindChild("wenhao").gameObject.SetActive(false);

        // Integer Random.Range excludes its upper bound, so ran is always 0 and case 0 always
        // runs.
        int ran = Random.Range(0, 1);
        switch (ran)
        {
            case 0:
                // A second click while the UI is still open must not push another copy.
                if (_ui != null)
                {
                    return;
                }

                Transform go1 = UIManager.Instance.push("Scene2Incident_MushroomGuessNumUI", "Prefabs/ModulePrefabs/Scene2Incident/MushroomGuessNumUI").gameObject.transform;
                go1.localScale = Vector3.one;
                go1.localPosition = Vector3.zero;
                _ui = go1.GetComponent<MushroomGuessNumUI>();
                // The UI calls back here when the player finishes, which routes into DestoryUI to
                // report the result.
                _ui.ansFinsCallBack = AnswerFinishedHandler;
                break;
        }
    }

    public override void EnterTalkTriggerHandler()
    {
        // Only one talk bubble may exist under the UI center at a time, found by this clone name.
        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null)
        {
            return;
        }

        rallavio.SCENE_INCIDENT_DIALOG item = SceneIncidentManager.Instance.GetDialogById(objectId);

        // Range(0, 3) yields 0, 1 or 2, choosing dialog1, dialog2 or dialog3.
        int ran = UnityEngine.Random.Range(0, 3);
        string str = ran == 0 ? item.dialog1 : (ran == 1 ? item.dialog2 : item.dialog3);
        LoadDialog(str);
    }

    private void LoadDialog(string str)
    {
        Transform go1 = ClientTool.load("Prefabs/PublicPrefabs/SceneIncidentDialog2").transform;
        // Passing false keeps the prefab's local layout instead of its world placement when
        // reparenting under the UI root.
        go1.SetParent(GlobalVar.center.transform, false);
        RectTransform rect = go1.FindChild("Text") as RectTransform;
        rect.GetComponent<UnityEngine.UI.Text>().text = str;

        // Projects the enemy's world position to screen space through the main camera, then back
        // through the UI camera so the bubble lands over the enemy; z is zeroed to sit on the UI
        // plane.
        Vector3 p = Camera.main.WorldToScreenPoint(this.transform.position);
        Vector3 p2 = GlobalVar.uiCamera.ScreenToWorldPoint(p);
        p2.z = 0;
        go1.position = p2;

        go1.gameObject.AddComponent<DelayAutoDestroy>().delayTime = 2f;
        DialogTrack track = go1.GetComponent<DialogTrack>();
        track.SetDialogObj(this.transform, rect.GetComponent<UnityEngine.UI.Text>().text);
    }

    /// <summary>
    /// 碰撞触发器
    /// </summary>
    public override void ExitTriggerHandler()
    {
        // Leaving the trigger resolves an open guess UI exactly as finishing it would, so walking
        // away still reports a result.
        DestoryUI();
    }

    private void AnswerFinishedHandler()
    {
        DestoryUI();
    }

    private void DestoryUI()
    {
        // Unity's bool test on _ui is false both for null and for a destroyed component, so a call
        // after OnlyDestroyUI does nothing.
        if (_ui)
        {
            // Result is 6 for a correct answer and 0 otherwise; both outcomes are sent.
            int result = _ui.isCorrect == true ? 6 : 0;

            if (_ui.isCorrect)
            {
                SendTriggerToServer(result);
                AudioManager.Instance.playMusicByID(41);
            }
            else
            {
                Debug.Log("打错了");
                SendTriggerToServer(result);

                // Wrong answer: reactivate the attack effect and call Refresh on its DelayEnable,
                // then give the local player a MoveForbid buff lasting 2 seconds.
                GameObject effect = transform.FindChild("Sculpture_03_001 (1)/effect_kukulattack").gameObject;
                effect.SetActive(true);
                effect.GetComponent<DelayEnable>().Refresh();

                if (true)
                {
                    BuffControl buff =  GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit().GetComponent<BuffControl>();
                    BuffData buffData = new BuffData();
                    buffData.type = BuffData.TypeEnum.MoveForbid;
                    buffData.castId = -1;
                    buffData.keepTime = 2f;
                    buff.AddOneBuff(buffData);
                }

                AudioManager.Instance.playMusicByID(42);
            }

            // The UI is popped only after isCorrect has been read and the result handled.
            OnlyDestroyUI();
        }
    }

    private void SendTriggerToServer(int type)
    {
        // While isHasSend is set, any repeat request is dropped, so only the first result reaches
        // the server.
        if (isHasSend)
        {
            return;
        }

        ReqTriggerEvent req = new ReqTriggerEvent();
        req.SceneID = GameCarbonManager.Instance.GetSceneID();
        req.RoomID = GameCarbonManager.Instance.GetRoomID();
        req.uidActor = DmRuntimeData.Instance.GetActorUID();
        req.uidNpc = Uid;
        req.param = type;
        // The request carries scene, room, the local actor's uid, this incident's Uid and the
        // result in param.
        NetEngine.Instance.SendMsg<ReqTriggerEvent>((ushort)ClientCmd.CMD_REQ_TRIGGER_EVENT, req);

        isHasSend = true;
    }

    private void OnDestroy()
    {
        // Pops the UI if this object is destroyed while it is open, without sending a result.
        OnlyDestroyUI();
    }

    private void OnlyDestroyUI()
    {
        if (_ui)
        {
            // pop takes no argument, so this relies on the guess UI being the most recent push.
            AssetLoader.Instance.pop();
        }
        _ui = null;
    }
}
