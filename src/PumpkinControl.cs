/*
 * Runs a pumpkin incident whose first click picks one of three outcomes. One outcome is a smile
 * that is reported to the server. The other two put a movement-forbid or a speed buff on the local
 * player and show a crying or devil face. After the outcome, clicks and talk-range entries show a
 * random dialog bubble instead. _isTriggeredOne switches between these two modes, and the face is
 * set to normal one frame after Start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PumpkinControl : IncidentControlBase
{
    private PumpkinFaceControl _faceControl;

    /// <summary>
    /// IncidentTriggeredHandler sets this flag. Cases 1 and 2 set it at once by calling that
    /// handler themselves, while case 0 leaves it to whoever later calls the handler after the
    /// server report.
    /// </summary>
    private bool _isTriggeredOne;

	// Use this for initialization
	void Start () 
    {
        _faceControl = GetComponent<PumpkinFaceControl>();
        StartCoroutine(SetInitialFace());
	}

    private IEnumerator SetInitialFace()
    {
        // Wait one frame so every component's Start has run first.
        yield return null;
        // The coroutine wait lets PumpkinFaceControl finish its own Start before the face is
        // changed.
        _faceControl.ChangeFace(PumpkinFaceControl.FACE_TYPE.normal);
    }
    void Update() 
    {

    }

    public override void EnterOnClickHandler()
    {
        if (!_isTriggeredOne)
        {
            // Each of 0, 1 and 2 comes up about a third of the time.
            int rand = Random.Range(0, 3);
            switch (rand)
            {
                case 0:
                    _faceControl.ChangeFace(PumpkinFaceControl.FACE_TYPE.smile);
                    SendTriggerToServer();
                    break;
                case 1:
                    // Both buffs go to this client's own player unit, not to other players.
                    BuffControl buff1 = GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit().GetComponent<BuffControl>();
                    BuffData data1 = new BuffData();
                    data1.type = BuffData.TypeEnum.MoveForbid;
                    data1.castId = -1;
                    // Forbids movement for 3; the SpeedChange case below uses effect 1.5 for 5.
                    data1.keepTime = 3;
                    buff1.AddOneBuff(data1);
                    IncidentTriggeredHandler(0);
                    _faceControl.ChangeFace(PumpkinFaceControl.FACE_TYPE.cry);
                    break;
                case 2:
                    BuffControl buff2 = GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit().GetComponent<BuffControl>();
                    BuffData data2 = new BuffData();
                    data2.type = BuffData.TypeEnum.SpeedChange;
                    data2.castId = -1;
                    data2.effect = 1.5f;
                    data2.keepTime = 5f;
                    buff2.AddOneBuff(data2);
                    IncidentTriggeredHandler(0);
                    _faceControl.ChangeFace(PumpkinFaceControl.FACE_TYPE.devil);
                    break;
            }
        }
        else if (!_incidentData.IsTriggered)
        {
            rallavio.SCENE_INCIDENT_DIALOG data = SceneIncidentManager.Instance.GetDialogById(objectId);
            // The int Range gives 0, 1 or 2, which picks dialog1, dialog2 or dialog3.
            int rand = Random.Range(0, 3);
            string dialog = (rand == 0) ? data.dialog1 : ((rand == 1) ? data.dialog2 : data.dialog3);
            LoadDialog(dialog);
        }
    }

    public override void EnterTalkTriggerHandler()
    {
        // Skips while a bubble is already open, found by the name Unity gives an instance of the
        // dialog prefab.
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

        // Converts the pumpkin's position to screen space with the scene camera, then to UI space,
        // zeroing z for the UI plane.
        Vector3 worldPos = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 uiPos = GlobalVar.uiCamera.ScreenToWorldPoint(worldPos);
        uiPos.z = 0;
        dialog.position = uiPos;

        GameObject obj = dialog.gameObject;
        DelayAutoDestroy delay = obj.AddComponent<DelayAutoDestroy>();
        // The bubble destroys itself after 2 s, which lets a new one open.
        delay.delayTime = 2f;
        dialog.GetComponent<DialogTrack>().SetDialogObj(this.transform, textObj.GetComponent<Text>().text);
    }

    public override void IncidentTriggeredHandler(ulong playerId)
    {
        // Only flips the local mode flag; the base handler is not run here.
        _isTriggeredOne = true;
    }

}
