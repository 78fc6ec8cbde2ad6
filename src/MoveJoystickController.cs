/*
 * Persistent singleton that switches the move joystick and camera controller on and off and
 * applies move and jump switches to the current player. It tracks that player from actor events,
 * and hands the camera controller to the finger handler only in the main city.
 */
using UnityEngine;
using ValnoZa;

public class MoveJoystickController : MonoBehaviour
{
	public EasyJoystick MoveJoystick; // joystick 1 reference
	public FingerHandler Handler;
	
	private PlayerUnit _playerUnit;
	private static MoveJoystickController _instance;
	private bool _isJoystickEnable = true;
	public static MoveJoystickController Instance
	{
		get { return _instance; }
	}

	void Awake () 
	{
		// The latest Awake wins; Instance is null until one runs.
		_instance = this;
		DontDestroyOnLoad(gameObject);
	}
	
	// Use this for initialization
	void Start () {
		// Both start disabled. The player is still null here, so no move is ended.
		EnableMoveJoystick(false);
		EnableCameraController(false);

		ValnoZa.EventMgr.Instance.AddListener(ActorEvent.ACTOR_CREATED, this, OnActorCreated);
		ValnoZa.EventMgr.Instance.AddListener(FunctionEvent.CAMERACONTROLLER_CREATED, this, OnCameraCreated);
		// ALL_PROP_UPDATED also reassigns the player from the event sender.
		ValnoZa.EventMgr.Instance.AddListener(ActorEvent.ALL_PROP_UPDATED, this, OnActorCreated);
		ValnoZa.EventMgr.Instance.AddListener(ActorEvent.ACTOR_DESTROYED, this, OnActorDestroyed);
	}
	
	void Update () {
	
	}

	public void OnCameraCreated(ValnoZa.IEvent evt)
	{
		if(GameStateManager.Instance.IsInState(torvatra.GAME_STATE_TYPE.GameState_MainCity))
		{
			Debug.Log("Main City camera start!!!!");
			// A sender that is not a LolCameraController gives null. Other game states leave the
			// handler unchanged.
			Handler.SetCameraController(evt.GetSender() as LolCameraController);
		}
		else if(GameStateManager.Instance.IsInState(torvatra.GAME_STATE_TYPE.GameState_Carbon))
		{
			Debug.Log("Carbon camera start!!!!");
			Handler.SetCameraController(null);
		}
	}

	public void OnActorDestroyed(ValnoZa.IEvent evt)
	{
		int key = evt.GetKey();
		_playerUnit = null;
	}


	public void OnActorCreated(ValnoZa.IEvent evt)
	{
		int key =  evt.GetKey();
		// Throws InvalidCastException if the sender is not a PlayerUnit.
		_playerUnit = (PlayerUnit)evt.GetSender();
	}

	public void EnableMoveJoystick(bool b)
	{
		_isJoystickEnable = b;
		MoveJoystick.gameObject.SetActive(b);
		MoveJoystick.isActivated = b;
		MoveJoystick.enable = b;
		MoveJoystick.enabled = b;
		// Disabling while a player exists also stops its current move.
		if(!b && _playerUnit != null)
		{
			_playerUnit.GetComponent<MoveController>().endMove();
		}
	}

	public void EnableCameraController(bool b)
	{
		Handler.Enable = b;
	}

	public void EnablePlayerMove(bool b)
	{
		// Uses Unity's bool test, which is false for null and for a destroyed object.
		if(_playerUnit)
		{
			_playerUnit.GetComponent<MoveController>().MoveEnable = b;
			// Each switch resets moveEnableTime to 0, as the jump switch does too.
			_playerUnit.GetComponent<MoveController>().moveEnableTime = 0f;
		}
	}

	public void EnablePlayerJump(bool b)
	{
		if(_playerUnit)
		{
			_playerUnit.GetComponent<MoveController>().JumpEnable = b;
			_playerUnit.GetComponent<MoveController>().moveEnableTime = 0f;
		}
	}
}
