/*
 * A decoration incident shows a speech bubble in two steps. The first click sends a trigger to the
 * server. The overridden IncidentTriggeredHandler then sets _isTriggeredOne and, when
 * getAwardStatus is 0, re-enters the click handler to show the bubble. Talking shows a bubble
 * unless one is already on screen.
 */
using UnityEngine;


public class SmallDecorationControl : IncidentControlBase
{
    /// <summary>
    /// Set only by IncidentTriggeredHandler; it switches the click handler from sending to showing
    /// the dialog.
    /// </summary>
    bool _isTriggeredOne = false;

	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}



    public override void EnterOnClickHandler()
    {
        if (!_isTriggeredOne)
        {
            SendTriggerToServer();
        }
        else
        {
            // Unlike the talk handler, this path does not check for an existing bubble first.
            if (!_incidentData.IsTriggered)
            {
                var scene = SceneIncidentManager.Instance.GetDialogById(objectId);
                int giftIndex = Random.Range(0, 3);	// 左闭右开
		        string dialogstr = giftIndex == 0 ? scene.dialog1 : (giftIndex == 1 ? scene.dialog2 : scene.dialog3);

                LoadDialog(dialogstr);
                // Marks the incident triggered so the dialog is not shown again: the base handler, as
                // this class's own only sets _isTriggeredOne (and with getAwardStatus 0 clicks again).
                base.IncidentTriggeredHandler(0);
            }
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
    /// Converts the world position to screen space via the main camera and back through the UI
    /// camera with z zeroed, then shows the text with a DelayAutoDestroy delayTime of 2.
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
	}

    public override void IncidentTriggeredHandler(ulong playerId)
    {
        _isTriggeredOne = true;
        // With any other getAwardStatus the flag is set, but no dialog appears until the next
        // click.
        if (getAwardStatus == 0)
        {
            EnterOnClickHandler();
        }
    }
}
