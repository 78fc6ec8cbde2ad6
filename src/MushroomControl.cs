/*
 * Drives a wandering mushroom incident. It walks back and forth between its start point and a
 * destination, and stops when the hero comes close. On a click it rolls one of five outcomes: a
 * dialog bubble, a number-guessing UI, a movement-forbid buff on the player, or a result code
 * reported at once. Every result goes through SendTriggerToServer, which sends nothing while
 * isHasSend is set. MushroomGuessNumCell is one answer tile of the guessing UI.
 */
using UnityEngine;
using UnityEngine.UI;
using ValnoZa;
using torvatra;
using rallavio;

public class MushroomControl : IncidentControlBase {

	MushroomGuessNumUI _ui;

	private Vector3 _destPos;
	private Vector3 _startPos;

	private bool idle = true;

	void Start(){
		_startPos = transform.position;
		
		transform.FindChild("wenhao").gameObject.SetActive(false);

		_destPos = new Vector3 (-5.6f, 1.4f, 5f);
	}
	
	// Update is called once per frame
	void Update () {
		if (idle) {
			// 0.009 is a squared distance, so the turn happens within about 0.095 units of either
			// end point. The LookAt aims the following Translate at the other end.
			if ((transform.position - _startPos).sqrMagnitude < 0.009) {
				transform.LookAt(_destPos);
			} else if ((transform.position - _destPos).sqrMagnitude < 0.009) {
				transform.LookAt(_startPos);
			}

			transform.Translate (Vector3.forward * Time.deltaTime * 1f);

			Vector3 targetPos = GameObject.Find("ActorRoot/HeroPlayer").transform.position;

			// A squared distance of 5 is about 2.24 units. The else branch uses the same radius to
			// resume walking, and the question mark appears only while the incident is
			// untriggered.
			if ((transform.position - targetPos).sqrMagnitude < 5){
				if (!_incidentData.IsTriggered) {
					transform.FindChild("wenhao").gameObject.SetActive(true);
				}
				transform.FindChild("Mushroom_s_01@skin").GetComponent<Animator>().Play("stand");
				idle = false;
			}
		} else {
			Vector3 targetPos = GameObject.Find("ActorRoot/HeroPlayer").transform.position;
			if ((transform.position - targetPos).sqrMagnitude > 5){
				transform.FindChild("wenhao").gameObject.SetActive(false);
				transform.FindChild("Mushroom_s_01@skin").GetComponent<Animator>().Play("walk");
				idle = true;
			}
		}
	}

	public override void InitData (ClientObjectData data) {
		base.InitData (data);

		// Replaces the destination with the first point of the position info at index data2 + 7;
		// without info the destination stays as it was.
		Vector3[] posInfo = SceneIncidentManager.Instance.GetPosInfoByIdAndIndex (objectId, data.data2 + 1 + 6);
		if (posInfo != null) {
			_destPos = posInfo [0];
		}
	}
	
	public override void EnterOnClickHandler () {
		if (_incidentData.IsTriggered) {
			return;
		}

		// Runs before the roll, so it happens even when case 0 or case 1 returns early without
		// sending anything.
		IncidentTriggeredHandler (0);	

		transform.FindChild("wenhao").gameObject.SetActive(false);

		// r is 0 to 4, one case each. Case 0 shows a dialog and sends 0. Case 1 opens the guessing
		// UI and sends its result later. Cases 2 and 3 send 1 and 5. Case 4 blocks movement for
		// three seconds and sends 0.
		int r = Random.Range(0, 5);

		switch (r) {
		case 0:
		{
			if (GlobalVar.center.transform.FindChild ("SceneIncidentDialog2(Clone)") != null) {
				return;
			}
			
			SCENE_INCIDENT_DIALOG sdata = SceneIncidentManager.Instance.GetDialogById (objectId);
			
			int r2 = UnityEngine.Random.Range (0, 3);
			string str = (r2 == 0 ? sdata.dialog1 : (r2 == 1 ? sdata.dialog2 : sdata.dialog3));
			
			LoadDialog (str);
			SendTriggerToServer (0);
			break;
		}
		case 1:
		{
			if (_ui != null) {
				return;
			}
				
			GameObject gui = UIManager.Instance.push ("Scene2Incident_MushroomGuessNumUI", "Prefabs/ModulePrefabs/Scene2Incident/MushroomGuessNumUI", null).gameObject;

			Transform questionTransform = gui.gameObject.transform;
			questionTransform.localScale = Vector3.one;
			questionTransform.localPosition = Vector3.zero;
			
			_ui = questionTransform.GetComponent<MushroomGuessNumUI>();
			// The UI calls back when answered or timed out; the result is read and sent in
			// DestoryUI.
			_ui.ansFinsCallBack = AnswerFinishedHandler;
			break;
		}
		case 2:
		{
			SendTriggerToServer (1);
			break;
		}
		case 3:
		{
			SendTriggerToServer (5);
			break;
		}
		case 4:
		{
			BuffControl BC = GameCarbonState.Instance.carbonData.GetMySelfPlayerUnit ().GetComponent<BuffControl> ();
			BuffData BD = new BuffData ();
			BD.type = BuffData.TypeEnum.MoveForbid;
			BD.castId = -1;
			BD.keepTime = 3f;
			BC.AddOneBuff (BD);

			SendTriggerToServer (0);
			break;
		}
		default:
			break;
		}
	}

	public override void EnterTalkTriggerHandler () {
		if (GlobalVar.center.transform.FindChild ("SceneIncidentDialog2(Clone)") != null) {
			return;
		}
		SCENE_INCIDENT_DIALOG sdata = SceneIncidentManager.Instance.GetDialogById (objectId);
		
		int r = Random.Range (0, 3);
		string str = (r == 0 ? sdata.dialog1 : (r == 1 ? sdata.dialog2 : sdata.dialog3));
		
		LoadDialog (str);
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
	
	public override void ExitTriggerHandler ()
	{
		DestoryUI ();
	}
	
	void AnswerFinishedHandler()
	{
		DestoryUI ();
	}
	
	void DestoryUI ()
	{
		if (_ui) {
			// isCorrect is read before OnlyDestroyUI clears _ui. A correct guess sends 6; a wrong
			// answer, a timeout or leaving the trigger first sends 0.
			int type = _ui.isCorrect ? 6 : 0;
			OnlyDestroyUI ();
			
			SendTriggerToServer (type);
		}
	}

	void SendTriggerToServer (int type)
	{
		// This method never resets isHasSend, so once it is set every later result is dropped.
		if (isHasSend) {
			return;
		}

		ReqTriggerEvent msg = new ReqTriggerEvent ();
		msg.SceneID = GameCarbonManager.Instance.GetSceneID ();
		msg.RoomID = GameCarbonManager.Instance.GetRoomID ();
		msg.uidActor = DmRuntimeData.Instance.GetActorUID ();

		msg.uidNpc = Uid;
		msg.param = type;
		NetEngine.Instance.SendMsg<ReqTriggerEvent> ((ushort)ClientCmd.CMD_REQ_TRIGGER_EVENT, msg);
		isHasSend = true;
	}
	
	void OnDestroy ()
	{	
		OnlyDestroyUI ();
	}
	
	void OnlyDestroyUI()
	{
		// Unity's bool test is also false for a destroyed component, which skips the pop call, but
		// _ui is cleared either way.
		if (_ui) {
			AssetLoader.Instance.pop ();
		}
		
		_ui = null;
	}
}

/// <summary>
/// One answer tile: shows a number and toggles the correct, error and tick markers.
/// </summary>
public class MushroomGuessNumCell : MonoBehaviour {
	public Text answerTxt;
	public GameObject correctImg;
	public GameObject errorImg;
	public GameObject tickImg;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void RefreshView(string answerStr)
	{
		answerTxt.text = answerStr;
		correctImg.SetActive (false);
		errorImg.SetActive (false);
		tickImg.SetActive (false);
	}

	public void ShowOrHideTxt(bool isShow)
	{
		answerTxt.gameObject.SetActive (isShow);
	}

	public void ShowErrorStatus()
	{
		correctImg.SetActive (false);
		errorImg.SetActive (true);
		tickImg.SetActive (false);
	}

	public void ShowCorrectStatus()
	{
		correctImg.SetActive (true);
		errorImg.SetActive (false);
		tickImg.SetActive (true);
	}
}
