/*
 * A wandering incident NPC patrols between its spawn point and a configured destination, halts
 * with a marker when the hero is near, and on click shows either a speech bubble or a
 * balloon-answer quiz. The handlers share _ui and the inherited isHasSend flag. The dialog branch
 * reports param 0 at once, while the quiz reports its score through DestoryUI.
 */
using UnityEngine;

public class AiyinsitanControl : IncidentControlBase
{
    private BallAnsUI _ui;

    private Vector3 _destPos;
    private Vector3 _startPos;
    bool idle = true;


    void Start ()
    {
        _startPos = transform.position;
        transform.FindChild("wenhao").gameObject.SetActive(false);
        _incidentData.IsTriggered = false;
    }
	
    void Update()
    {
        if (idle)
        {
            // Within about 0.095 units of either end (squared distance 0.009) the NPC turns toward
            // the other end. At 60 fps a step is about 0.0083 units, so it cannot jump past that
            // radius.
            if ((transform.position - _startPos).sqrMagnitude < 0.009)
            {
                transform.LookAt(_destPos);
            }
            else if ((transform.position - _destPos).sqrMagnitude < 0.009)
            {
                transform.LookAt(_startPos);
            }

            // Translate works in local space, so the NPC walks along the facing set by LookAt, at
            // 0.5 units per second.
            transform.Translate(Vector3.forward * Time.deltaTime * 0.5f);

            Vector3 heroPos = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            // A squared distance under 5 means the hero is within about 2.24 units, and the NPC
            // stands still until the hero moves beyond that again.
            if ((transform.position - heroPos).sqrMagnitude < 5)
            {
                if (!_incidentData.IsTriggered)
                {
                    transform.FindChild("wenhao").gameObject.SetActive(true);
                }

                transform.FindChild("aiyinsitan@skin").GetComponent<Animator>().Play("stand");

                idle = false;
            }
        }
        else
        {
            Vector3 heroPos = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            if ((transform.position - heroPos).sqrMagnitude > 5)
            {
                transform.FindChild("wenhao").gameObject.SetActive(false);
                transform.FindChild("aiyinsitan@skin").GetComponent<Animator>().Play("run");
                idle = true;
            }
        }
    }

    public override void InitData(torvatra.ClientObjectData data)
    {
        base.InitData(data);

        // The position table index is data2 plus 3, so data2 = 0 reads index 3, and only its first
        // point is used. If no array comes back, _destPos keeps its previous value.
        Vector3[] posOutArr = SceneIncidentManager.Instance.GetPosInfoByIdAndIndex(objectId, data.data2 + 1 + 2);
        if (posOutArr != null)
        {
            _destPos = posOutArr[0];
        }
    }

    public override void EnterOnClickHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }

        IncidentTriggeredHandler(0);
        transform.FindChild("wenhao").gameObject.SetActive(false);

        // Random.Range over ints gives 0 or 1: 1 shows a bubble and reports at once, and 0 opens
        // the quiz, which reports when it closes.
        int giftRandom = Random.Range(0, 2);
        switch (giftRandom)
        {
            case 1:     //to dialog
                {
                    // A bubble already on screen blocks a second one, but the trigger is still
                    // reported with param 0.
                    if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null)
                    {
                        SendTriggerToServer(0);
                        return;
                    }
                    var scene = SceneIncidentManager.Instance.GetDialogById(objectId);
                    // Here giftIndex is 0 or 1, so it picks dialog1 or dialog2 and plays music 101
                    // or 102.
                    int giftIndex = Random.Range(0, 2);	// 左闭右开

                    AudioManager.Instance.playMusicByID(101 + giftIndex);

                    string dialogstr = giftIndex == 0 ? scene.dialog1 : (giftIndex == 1 ? scene.dialog2 : scene.dialog3);

                    LoadDialog(dialogstr);

                    SendTriggerToServer(0);
                }break;
			case 0:
				{
                    if (_ui != null)
                        return;
                    Transform ansUITrans =  UIManager.Instance.push("Scene1Incident_BallAnsUI","Prefabs/ModulePrefabs/Scene1Incident/BallAnsUI", null).gameObject.transform;
					ansUITrans.localScale = Vector3.one;
					ansUITrans.localPosition = Vector3.zero;
					
					_ui = ansUITrans.GetComponent<BallAnsUI> ();
					_ui.ansFinsCallBack = new BallAnsControl.AnswerFinished (AnswerFinishedHandler);
                    _ui.Uid = Uid;
                    _ui.initData(DataManager.Instance.ReadOneDataConfig<rallavio.ANSWER_SCENEINCIDNET_1_BALLOON_ARRAY>("rallavio_answer_sceneincident_1_balloon"), 1);
				}
				break;
        }						
    }

    public override void EnterTalkTriggerHandler()
    {
        

        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null)
        {
            return;
        }
        var scene = SceneIncidentManager.Instance.GetDialogById(objectId);
        int giftIndex = Random.Range(0, 3);	// 左闭右开
        string dialogstr = giftIndex == 0 ? scene.dialog1 : (giftIndex == 1 ? scene.dialog2 : scene.dialog3);

        LoadDialog(dialogstr);
    }

    void LoadDialog(string str)
    {
        // Places a bubble over the NPC by sending its world position through the main camera to
        // screen space, then through the UI camera back to world space, with z zeroed onto the UI
        // plane.
        GameObject go = ClientTool.load("Prefabs/PublicPrefabs/SceneIncidentDialog2");
        Transform dialog = go.transform;
        dialog.SetParent(GlobalVar.center.transform, false);
        RectTransform text = dialog.FindChild("Text") as RectTransform;
        Vector3 screenPos = Camera.main.WorldToScreenPoint(transform.position);	//world to screen
        Vector3 uiPos = GlobalVar.uiCamera.ScreenToWorldPoint(screenPos);		//screen to ui 
        
        text.GetComponent<UnityEngine.UI.Text>().text = str;
        
        uiPos.z = 0;
        dialog.position = uiPos;
        dialog.gameObject.AddComponent<DelayAutoDestroy>().delayTime = 2;
        dialog.GetComponent<DialogTrack>().SetDialogObj(this.transform, text.GetComponent<UnityEngine.UI.Text>().text);
    }

    public override void ExitTriggerHandler()
    {
        DestoryUI();
    }

    void AnswerFinishedHandler()
    {
        DestoryUI();
    }

	/*************private function*************/
	private void DestoryUI()
	{
		if (_ui)
		{
            // correctCount must be read before OnlyDestroyUI clears _ui; swapping the two calls
            // would lose the score.
            int type = _ui.correctCount;

			OnlyDestroyUI();
            SendTriggerToServer(type);
		}
	}
    private void SendTriggerToServer(int type)
    {
        // Once isHasSend is set, further calls return without sending.
        if (isHasSend)
        {
            return;
        }
        torvatra.ReqTriggerEvent req = new torvatra.ReqTriggerEvent();
        req.SceneID = GameCarbonManager.Instance.GetSceneID();
        req.RoomID = GameCarbonManager.Instance.GetRoomID();
        req.uidActor = DmRuntimeData.Instance.GetActorUID();
        req.uidNpc = Uid;
        req.param = type;
        NetEngine.Instance.SendMsg<torvatra.ReqTriggerEvent>((ushort)torvatra.ClientCmd.CMD_REQ_TRIGGER_EVENT, req);
        isHasSend = true;
    }

	void OnDestroy()
	{
		OnlyDestroyUI ();
	}

	private void OnlyDestroyUI()
	{
		// Unity's bool test on _ui is also false for destroyed objects, so pop runs only while a
		// live panel is held; the reference is cleared either way.
		if (_ui)
		{
            AssetLoader.Instance.pop();
		}
        _ui = null;
	}
}
