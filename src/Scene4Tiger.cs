/*
 * Shows the "wenhao" marker while the local hero is near an untriggered incident. On click it
 * marks the incident triggered and reports result 6 to the server at once. DestoryUI, reached from
 * the answer callback or from leaving the trigger, acts only if a guess UI is held. It then
 * reports 6 or -1, and on a wrong answer plays the effect_sphinxeye and effect_sphinxattack
 * effects and freezes the local player for two seconds.
 */
using UnityEngine;
using torvatra;

public class Scene4Tiger : IncidentControlBase
{
    private MushroomGuessNumUI _ui;

    /// <summary>
    /// True while the hero is out of range; it flips only when the hero crosses the boundary, so
    /// the marker changes only then.
    /// </summary>
    private bool idle = true;

    void Start()
    {
        transform.FindChild("wenhao").gameObject.SetActive(false);
    }

    void Update()
    {
        if (idle)
        {
            Vector3 HeroPlayer = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
            // Squared distance under 5 means closer than about 2.24 units; leaving needs more than
            // 5.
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
            if ((transform.position - HeroPlayer).sqrMagnitude > 5f)
            {
                transform.FindChild("wenhao").gameObject.SetActive(false);
                idle = true;
            }
        }
    }

    public override void EnterOnClickHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }
        
        IncidentTriggeredHandler();
        transform.FindChild("wenhao").gameObject.SetActive(false);

        // This is sent before any UI is involved, and the isHasSend guard then keeps DestoryUI
        // from sending a second result.
        SendTriggerToServer(6);
    }

    private void AnswerFinishedHandler()
    {
        DestoryUI();
    }

    private void DestoryUI()
    {
        // Does nothing unless _ui holds a live component.
        if (_ui)
        {
            // Here a wrong answer is reported as -1.
            int result = _ui.isCorrect ? 6 : -1;

            if (_ui.isCorrect)
            {
                SendTriggerToServer(result);
            }
            else
            {
                Debug.Log("打错了");
                SendTriggerToServer(result);

                // Both effects are found by full scene path, so they must exist under
                // TORVATRA_Desert(Clone)/effect.
                GameObject effect = GameObject.Find("TORVATRA_Desert(Clone)/effect/effect_sphinxeye");
                GameObject effect2 = GameObject.Find("TORVATRA_Desert(Clone)/effect/effect_sphinxattack");
                effect.SetActive(true);
                effect2.SetActive(true);
                effect.GetComponent<DelayEnable>().Refresh();
                effect2.GetComponent<DelayEnable>().Refresh();

                if (true)
                {
                    BuffControl buff = GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit().GetComponent<BuffControl>();
                    BuffData buffData = new BuffData();
                    buffData.type = BuffData.TypeEnum.MoveForbid;
                    buffData.castId = -1;
                    // MoveForbid lasts 2 seconds on the local player's BuffControl.
                    buffData.keepTime = 2f;
                    buff.AddOneBuff(buffData);
                }
            }

            OnlyDestroyUI();
        }
    }

    private void OnlyDestroyUI()
    {
        if (_ui)
        {
            // pop takes no argument, so it relies on the guess UI being the most recent push.
            AssetLoader.Instance.pop();
        }
        _ui = null;
    }

    private void SendTriggerToServer(int type)
    {
        // While isHasSend is set, later sends are dropped.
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
        NetEngine.Instance.SendMsg<ReqTriggerEvent>((ushort)ClientCmd.CMD_REQ_TRIGGER_EVENT, req);

        isHasSend = true;
    }

    /// <summary>
    /// 碰撞触发器
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerExit(Collider collider)
    {
        // Leaving the trigger resolves any held UI the same way finishing it does.
        DestoryUI();
    }
}
