/*
 * Shows a random one of three configured lines in a floating bubble by the object. This happens on
 * a click, on entering talk range, and when its incident triggers. Each path first looks for an
 * open bubble by the name Unity gives a prefab instance and does nothing if one is found. A bubble
 * removes itself after 2 s, so a later event can open a new one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene3DialogControl : IncidentControlBase
{




    // Use this for initialization
    void Start () 
    {
	}

    // Update is called once per frame
    void Update () 
    {
	}

    public override void EnterOnClickHandler()
    {
        base.EnterOnClickHandler();

        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") == null)
        {
            rallavio.SCENE_INCIDENT_DIALOG data = SceneIncidentManager.Instance.GetDialogById(objectId);
            // The int Range yields 0, 1 or 2, which picks dialog1, dialog2 or dialog3 with equal
            // chance.
            int rand = UnityEngine.Random.Range(0, 3);
            string dialog = (rand == 0) ? data.dialog1 : ((rand == 1) ? data.dialog2 : data.dialog3);
            LoadDialog(dialog);
        }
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

        // Projects the object's world position to screen pixels with the scene camera, then into
        // UI-camera space; z is zeroed for the UI plane.
        Vector3 worldPos = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 uiPos = GlobalVar.uiCamera.ScreenToWorldPoint(worldPos);
        uiPos.z = 0;
        dialog.position = uiPos;

        GameObject obj = dialog.gameObject;
        DelayAutoDestroy delay = obj.AddComponent<DelayAutoDestroy>();
        delay.delayTime = 2f;
        // DialogTrack gets this object's transform along with the text.
        dialog.GetComponent<DialogTrack>().SetDialogObj(this.transform, textObj.GetComponent<Text>().text);
    }

    public override void EnterTalkTriggerHandler()
    {
        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") == null)
        {
            rallavio.SCENE_INCIDENT_DIALOG data = SceneIncidentManager.Instance.GetDialogById(objectId);
            int rand = UnityEngine.Random.Range(0, 3);
            string dialog = (rand == 0) ? data.dialog1 : ((rand == 1) ? data.dialog2 : data.dialog3);
            LoadDialog(dialog);
        }
    }

    public override void IncidentTriggeredHandler(ulong playerId)
    {
        // The base handler runs first, and then the bubble step below runs.
        base.IncidentTriggeredHandler(playerId);

        if (GlobalVar.center.transform.FindChild("SceneIncidentDialog2(Clone)") == null)
        {
            rallavio.SCENE_INCIDENT_DIALOG data = SceneIncidentManager.Instance.GetDialogById(objectId);
            int rand = UnityEngine.Random.Range(0, 3);
            string dialog = (rand == 0) ? data.dialog1 : ((rand == 1) ? data.dialog2 : data.dialog3);
            LoadDialog(dialog);
        }
    }
}
