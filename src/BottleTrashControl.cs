/*
 * Runs a bottle-trash incident. It shows one of three configured lines in a floating bubble on a
 * click or on entering talk range, unless a bubble is already up. A trigger moves the trash child
 * in two tweens, enables an animation and flashes a configured message. Start takes children by
 * index, so at least three children are needed, and child 1 must carry an Animation.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BottleTrashControl : IncidentControlBase
{
    private Transform _trash;
    private Animation _anim;

    // Use this for initialization
    void Start () 
    {
        _trash = transform.GetChild(2);
        _anim = transform.GetChild(1).GetComponent<Animation>();
    }

    void Update() 
    {

    }

    public override void EnterOnClickHandler()
    {
        base.EnterOnClickHandler();

        // A bubble is found by the name Unity gives an instance of the dialog prefab, so a second
        // one is not opened until the first is auto-destroyed after 2 s.
        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null)
        {
            return;
        }
        rallavio.SCENE_INCIDENT_DIALOG data = SceneIncidentManager.Instance.GetDialogById(objectId);
        // The int Range returns 0, 1 or 2, which picks dialog1, dialog2 or dialog3.
        int rand = Random.Range(0, 3);
        string dialog = (rand == 0) ? data.dialog1 : ((rand == 1) ? data.dialog2 : data.dialog3);
        LoadDialog(dialog);
    }

    public override void EnterTalkTriggerHandler()
    {
        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") != null)
        {
            return;
        }
        rallavio.SCENE_INCIDENT_DIALOG data = SceneIncidentManager.Instance.GetDialogById(objectId);
        int rand = Random.Range(0, 3);
        string dialog = (rand == 0) ? data.dialog1 : ((rand == 1) ? data.dialog2 : data.dialog3);
        LoadDialog(dialog);
    }
    /// <summary>
    /// 读取提示词
    /// </summary>
    /// <param name="str"></param>
    private void LoadDialog(string str)
    {
        Transform dialog = ClientTool.load("Prefabs/PublicPrefabs/SceneIncidentDialog2").transform;
        dialog.SetParent(GlobalVar.center.transform, false);
        RectTransform textObj = dialog.FindChild("Text") as RectTransform;
        textObj.GetComponent<Text>().text = str;
        
        // Maps the object's world position to the screen, then into UI-camera space, with z set to
        // 0 for the UI plane.
        Vector3 worldPos = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 uiPos = GlobalVar.uiCamera.ScreenToWorldPoint(worldPos);
        uiPos.z = 0;
        dialog.position = uiPos;

        GameObject obj = dialog.gameObject;
        DelayAutoDestroy delay = obj.AddComponent<DelayAutoDestroy>();
        // The bubble removes itself 2 s after it is created.
        delay.delayTime = 2f;
        dialog.GetComponent<DialogTrack>().SetDialogObj(this.transform, textObj.GetComponent<Text>().text);
    }

    public override void IncidentTriggeredHandler(ulong playerId)
    {
        base.IncidentTriggeredHandler(playerId);

        // Rises to y 0.1 in 0.5 s, then MoveStage2 takes 0.3 s to reach the shared second point.
        _trash.DOLocalMove(new Vector3(0.013f, 0.1f, -0.128f), 0.5f).OnComplete(MoveStage2);
        _anim.enabled = true;

        List<rallavio.SCENE_INCIDENT_DIALOG> csv = DataManager.Instance.ReadOneDataConfig<rallavio.SCENE_INCIDENT_DIALOG_ARRAY>("rallavio_sceneIncident_dialog").items;
        // Each row with id 70002 adds one 2D text.
        foreach (var item in csv)
        {
            if (item.id == 70002)
            {
                string str = item.dialog1;
                MoveTextManager.Instance.Add2DText(new Vector2(0, 0), str, MoveTextManager.Instance.defaultColor, 0.5f);
            }
        }
    }

    private void MoveStage2()
    {
        _trash.DOLocalMove(new Vector3(0.013f, -0.073f, 0.203f), 0.3f);
    }
}
