/*
 * Shows a speech bubble over this scene object when it is clicked or talked to. Both handlers pick
 * one of three dialog lines for objectId and pass it to LoadDialog. LoadDialog builds the bubble,
 * places it over the object and lets it expire after two seconds.
 */
using UnityEngine;
using rallavio;
using UnityEngine.UI;
using torvatra;

public class GlobeControl : IncidentControlBase {

	void Start(){
	}

	void Update(){

	}

	public override void EnterOnClickHandler () {
		// Does nothing while a bubble from the dialog prefab is already under the UI center, so
		// bubbles do not stack.
		if (GlobalVar.center.transform.FindChild ("SceneIncidentDialog2(Clone)") == null) {
			SCENE_INCIDENT_DIALOG sdata = SceneIncidentManager.Instance.GetDialogById (objectId);

			// Random.Range with int bounds excludes the upper bound, so r is 0, 1 or 2.
			int r = Random.Range (0, 3);
			string str = (r == 0 ? sdata.dialog1 : (r == 1 ? sdata.dialog2 : sdata.dialog3));
			
			LoadDialog (str);
		}
	}

	void LoadDialog(string str){
		Transform diado = ClientTool.load ("Prefabs/PublicPrefabs/SceneIncidentDialog2").transform;
		diado.SetParent (GlobalVar.center.transform, false);

		RectTransform tans2 = diado.FindChild ("Text") as RectTransform;
		tans2.GetComponent<Text> ().text = str;

		Vector3 uiPosition = Camera.main.WorldToScreenPoint (transform.position);
		Vector3 dialogPos = GlobalVar.uiCamera.ScreenToWorldPoint (uiPosition);
		dialogPos.z = 0f;
		diado.position = dialogPos;
		diado.gameObject.AddComponent<DelayAutoDestroy> ().delayTime = 2f;

		diado.gameObject.GetComponent<DialogTrack> ().SetDialogObj (this.transform, tans2.GetComponent<Text> ().text);
	}

	public override void EnterTalkTriggerHandler () {	
		if (GlobalVar.center.transform.FindChild ("SceneIncidentDialog2(Clone)") == null) {
			SCENE_INCIDENT_DIALOG sdata = SceneIncidentManager.Instance.GetDialogById (objectId);

			int r = Random.Range (0, 3);
			string str = (r == 0 ? sdata.dialog1 : (r == 1 ? sdata.dialog2 : sdata.dialog3));
			
			LoadDialog (str);
		}
	}
}
