/*
 * A stationary incident NPC keeps a fixed yaw, shows a marker when the hero comes near, and on
 * click shows either a speech bubble or a mushroom number-guessing UI. The click, talk and exit
 * handlers share _ui and the inherited isHasSend flag. The dialog branch reports param 0 at once,
 * and the guess result is reported through DestoryUI.
 */
using UnityEngine;

public class Scene1Zhuobielin : IncidentControlBase
{
	private MushroomGuessNumUI _ui;
    private Vector3 _destPos;
    private Vector3 _startPos;
    bool idle = true;


    void Start ()
    {
        _startPos = transform.position;
        transform.FindChild("wenhao").gameObject.SetActive(false);
        transform.FindChild("zuobielin@skin").GetComponent<Animator>().Play("stand");
    }
	
	void Update () 
    {
        // Rotation is forced to yaw 39 every frame, overriding any turning applied elsewhere.
        transform.rotation = Quaternion.Euler(0,39,0);

        if (idle)
        {
            Vector3 heroPos = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            // Within about 2.24 units (squared distance 5) the marker shows if the incident is
            // untriggered, and beyond it the marker hides. Only the stand animation is used.
            if ((transform.position - heroPos).sqrMagnitude < 5)
            {
                if (!_incidentData.IsTriggered)
                {
                    transform.FindChild("wenhao").gameObject.SetActive(true);
                }
                transform.FindChild("zuobielin@skin").GetComponent<Animator>().Play("stand");
                idle = false;
            }
        }
        else
        {
            Vector3 heroPos = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            if ((transform.position - heroPos).sqrMagnitude > 5)
            {
                transform.FindChild("wenhao").gameObject.SetActive(false);
                idle = true;
            }
        }
    }

    public override void InitData(torvatra.ClientObjectData data)
    {
        base.InitData(data);

        _destPos = _startPos;
    }

    public override void EnterOnClickHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }

        IncidentTriggeredHandler(0);
        transform.FindChild("wenhao").gameObject.SetActive(false);

        // Random.Range(0, 2) yields 0 or 1: 1 shows a bubble and reports param 0, and 0 opens the
        // guessing UI, which reports on close.
        int giftRandom = Random.Range(0, 2);
        switch (giftRandom)
        {
            case 1:     //to dialog
                {
                    // An existing bubble blocks a new one, but the trigger is still reported.
                    if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null)
                    {
                        SendTriggerToServer(0);
                        return;
                    }
                    var scene = SceneIncidentManager.Instance.GetDialogById(objectId);
                    // Here giftIndex is 0, 1 or 2, choosing dialog1, dialog2 or dialog3.
                    int giftIndex = Random.Range(0, 3);	// 左闭右开
                    string dialogstr = giftIndex == 0 ? scene.dialog1 : (giftIndex == 1 ? scene.dialog2 : scene.dialog3);

                    LoadDialog(dialogstr);

                    SendTriggerToServer(0);
                }break;
			case 0:
				{
                    // With the UI already open nothing is sent; the report waits for DestoryUI.
                    if (_ui != null)
                        return;
                    Transform ansUITrans = UIManager.Instance.push("Scene2Incident_MushroomGuessNumUI","Prefabs/ModulePrefabs/Scene2Incident/MushroomGuessNumUI", null).gameObject.transform;
					ansUITrans.localScale = Vector3.one;
					ansUITrans.localPosition = Vector3.zero;
					
					_ui = ansUITrans.GetComponent<MushroomGuessNumUI> ();
					_ui.ansFinsCallBack = new MushroomGuessNumUI.AnswerFinishedCallBack (AnswerFinishedHandler);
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

    /// <summary>
    /// Projects the NPC's world position to screen space with the main camera and back into UI
    /// space with the UI camera, zeroing z, then shows the text there with a DelayAutoDestroy
    /// delayTime of 2.
    /// </summary>
    void LoadDialog(string str)
    {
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
            // A correct guess is reported as param 6 and a wrong one as 0; the value is taken
            // before OnlyDestroyUI drops _ui.
            int type = _ui.isCorrect ? 6 : 0;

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
		// pop runs only while a live UI is held, and _ui is cleared in all cases so a later
		// DestoryUI sends nothing.
		if (_ui)
		{
            AssetLoader.Instance.pop();
		}
		_ui = null;
	}
}
