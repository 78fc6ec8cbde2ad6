/*
 * Drives a patrolling robot incident with a three-stage state machine in Update. Stage 1 walks
 * between the start point and a destination and watches the cat players. Stage 2 charges the first
 * one found in range, and stage 3 walks back to where the charge began. The cat player list fills
 * only when event 1302 arrives, so until then the robot just patrols. On reaching a target
 * DoAttack knocks it back and blocks its movement. Click or talk shows a dialog bubble as
 * GlobeControl does.
 */
using UnityEngine;
using System.Collections.Generic;
using rallavio;
using UnityEngine.UI;

public class RobotControl : IncidentControlBase {
	
	private Vector3 _destPos;
	private Vector3 _startPos;

	public float moveSpeed = 1f;
	public float hitSpeed = 0.2f;
	public float hitMoveTime = 0.3f;
	public float vertigoTime = 3f;
	public float monitorRange = 4f;

	public float moveSpeed2 = 4f;
	public float moveSpeed3 = 2f;
	public float attackRange = 0.6f;
	/// <summary>
	/// Stays null until CreatePlayerCompleteHandler runs; each 1302 event rebuilds it from
	/// carbonData.catPlayer.
	/// </summary>
	private List<Transform> _catPlayerList;	

	private Vector3 _curLookAt;
	private Vector3 _attackStartPos;
	private Transform _target;
	private Vector3 _posSelf;
	private Vector3 _posOther;

	private int _stage = 1;

	private Animator _anim;
	
	// Use this for initialization
	void Start () {
		_anim = transform.GetChild (0).GetComponent<Animator> ();
		_startPos = transform.position;

		_stage = 1;

		_anim.SetTrigger ("stand");

		// Only x and z of these vectors are ever written, so their y stays 0 and range checks
		// ignore height.
		_posSelf = new Vector3 (0f, 0f, 0f);
		_posOther = new Vector3 (0f, 0f, 0f);

		ValnoZa.EventMgr.Instance.AddListener (1302, this, CreatePlayerCompleteHandler);
	}

	void OnDestroy(){ValnoZa.EventMgr.Instance.DetachListener (1302, this, CreatePlayerCompleteHandler);}

	private void CreatePlayerCompleteHandler(ValnoZa.IEvent ievent)
	{
		_catPlayerList = new List<Transform>();

		CarbonData carbonData = GameCarbonState.Instance.carbonData;

		foreach(PlayerUnit player in carbonData.catPlayer){
			_catPlayerList.Add (player.transform);
		}
	}

	void Update(){
		if (_stage == 1) {
			if((transform.position - _startPos).sqrMagnitude < 0.009){
				_curLookAt = _destPos;
				transform.LookAt(_destPos);
			} else if((transform.position - _destPos).sqrMagnitude < 0.009){
				_curLookAt = _startPos;
				transform.LookAt(_startPos);
			}
			transform.Translate (Vector3.forward * Time.deltaTime * moveSpeed);

			if (_catPlayerList != null) {
				_posSelf.x = transform.position.x;
				_posSelf.z = transform.position.z;

				foreach (Transform catPlayerObj in _catPlayerList) {

					_posOther.x = catPlayerObj.position.x;
					_posOther.z = catPlayerObj.position.z;

					// monitorRange is compared with the squared distance, so the default 4
					// triggers within 2 units. The first player in list order wins.
					if ((_posOther - _posSelf).sqrMagnitude < monitorRange) {
						_target = catPlayerObj;
						_attackStartPos = transform.position;
						_stage = 2;
						_anim.SetTrigger ("walkUp");
						break;
					}	
				}
			}

		} else if (_stage == 2) {
			// Aiming at the start height keeps the robot from tilting up or down toward the
			// target.
			transform.LookAt(new Vector3(_target.position.x, _startPos.y ,_target.position.z));
			transform.Translate (Vector3.forward * Time.deltaTime * moveSpeed2);

			_posSelf.x = transform.position.x;
			_posSelf.z = transform.position.z;

			_posOther.x = _target.position.x;
			_posOther.z = _target.position.z;

			// attackRange is also squared: 0.6 means about 0.77 units.
			if ((_posOther - _posSelf).sqrMagnitude < attackRange) {
				DoAttack();
			
				_stage = 3;
				_anim.SetTrigger("walkDown");
			}
		} else if (_stage == 3) {
			transform.LookAt(_attackStartPos);
			transform.Translate (Vector3.forward * Time.deltaTime * moveSpeed3);

			// Snapping to the exact start point and restoring the old facing lets the patrol
			// resume along the same leg.
			if ((_attackStartPos - transform.position).sqrMagnitude < 0.001) {
				transform.LookAt(_curLookAt);
				transform.position = _attackStartPos;
				_stage = 1;
				_anim.SetTrigger("stand");
			}
		}
	}

	void DoAttack(){
		CharacterController c_controller = _target.gameObject.GetComponent<CharacterController> ();

		// Targets without a CharacterController are neither knocked back nor debuffed.
		if (c_controller == null) {
			return;
		}

		CollisionMove cm = _target.gameObject.AddComponent<CollisionMove> ();
		cm.control = c_controller;
		// The knockback points horizontally away from the robot.
		cm.direct = new Vector3 (_target.position.x - transform.position.x, 0, _target.position.z - transform.position.z).normalized;
		cm.hitSpeed = hitSpeed;
		cm.hitMoveTime = hitMoveTime;

		BuffControl BC = _target.GetComponent<BuffControl> ();

		// A guard buff absorbs the hit: it is removed, movement is blocked only for the knockback
		// (0.3 s by default) and the target flickers for 1.3 s. Without guard, movement is blocked
		// for hitMoveTime plus vertigoTime, 3.3 s by default.
		if (BC.IsHasBuffByType (BuffData.TypeEnum.Guard)) {
			BC.RemoveOneBuff(BuffData.TypeEnum.Guard);

			BuffData BD = new BuffData ();
			BD.type = BuffData.TypeEnum.MoveForbid;
			BD.castId = -100;
			BD.keepTime = hitMoveTime;
			BC.AddOneBuff (BD);

			BuffData BD2 = new BuffData ();
			BD2.type = BuffData.TypeEnum.FLICKER;
			BD2.castId = -200;
			BD2.keepTime = hitMoveTime+1f;
			BC.AddOneBuff (BD2);
		} else {
			BuffData BD = new BuffData ();
			BD.type = BuffData.TypeEnum.MoveForbid;
			BD.castId = -1;
			BD.keepTime = hitMoveTime + vertigoTime;
			BC.AddOneBuff (BD);
		}
	}

	public override void EnterOnClickHandler () {
		// Unlike the talk handler, a click also runs the base handler first, even when a bubble is
		// already shown and no new one is made.
		base.EnterOnClickHandler ();
		if (GlobalVar.center.transform.FindChild ("SceneIncidentDialog2(Clone)") != null) {
			return;
		}
		SCENE_INCIDENT_DIALOG sdata = SceneIncidentManager.Instance.GetDialogById (objectId);
		
		int r = Random.Range (0, 3);
		string str = (r == 0 ? sdata.dialog1 : (r == 1 ? sdata.dialog2 : sdata.dialog3));
		
		LoadDialog (str);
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

	public override void InitData (torvatra.ClientObjectData data) {
		base.InitData (data);
		
		// Same destination lookup as the mushroom: the first point at index data2 + 7 if there is
		// position info.
		Vector3[] posInfo = SceneIncidentManager.Instance.GetPosInfoByIdAndIndex (objectId, data.data2 + 1 + 6);
		if (posInfo != null) {
			_destPos = posInfo [0];
		}
	}
}
