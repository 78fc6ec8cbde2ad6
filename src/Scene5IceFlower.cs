/*
 * Opens the MushroomGuessNumUI when a player enters this trigger, guarded by OtherManager's
 * isScene5Date1 flag. When the UI reports completion, DestoryUI sends 6 or 0 to the server, hides
 * this flower and plays a sound for the outcome. On a correct answer it also moves the hero to a
 * fixed local position.
 */
using UnityEngine;

public class Scene5IceFlower : IncidentControlBase
{
    private MushroomGuessNumUI _ui;

    void Start()
    {
    }

    public override void EnterTriggerHandler()
    {
        // The sound plays on every entry, before any of the guards below.
        AudioManager.Instance.playMusicByID(46);

        if (_incidentData.IsTriggered)
        { return; }

        if (_ui != null)
        {
            return;
        }

        if (OtherManager.Instance.isScene5Date1)
        { return; }
        // The flag is set before the UI opens and is not cleared here, so later entries, on this
        // or any object checking it, skip the UI.
        OtherManager.Instance.isScene5Date1 = true;

        Transform go1 = UIManager.Instance.push("Scene2Incident_MushroomGuessNumUI", "Prefabs/ModulePrefabs/Scene2Incident/MushroomGuessNumUI").gameObject.transform;
        go1.localScale = Vector3.one;
        go1.localPosition = Vector3.zero;
        _ui = go1.GetComponent<MushroomGuessNumUI>();
        _ui.ansFinsCallBack = AnswerFinishedHandler;
    }

    public override void EnterOnClickHandler()
    {
        if (_incidentData.IsTriggered)
        {
            return;
        }
    }

    void AnswerFinishedHandler()
    {
        DestoryUI();
    }

    private void DestoryUI()
    {
        if (_ui)
        {
            int result = _ui.isCorrect == true ? 6 : 0;
            if (_ui.isCorrect)
            {
                SendTriggerToServer(result);

                GameObject go = GameObject.Find("ActorRoot/HeroPlayer");
                // This sets localPosition, so the resulting spot depends on the hero's parent
                // transform.
                go.transform.localPosition = new Vector3(5f, 0.4f, 0.2f);
                base.gameObject.SetActive(false);

                AudioManager.Instance.playMusicByID(77);
            }
            else
            {
                SendTriggerToServer(result);

                base.gameObject.SetActive(false);

                AudioManager.Instance.playMusicByID(85);
            }

            // Deactivating the object does not call OnDestroy, so the UI is popped here
            // explicitly.
            OnlyDestroyUI();
        }
    }

    private void SendTriggerToServer(int type)
    {
        // Scene5IncidentManager clears isHasSend when the server accepts a request for this Uid,
        // which allows a later send.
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

    private void OnDestroy()
    {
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
