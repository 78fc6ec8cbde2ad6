/*
 * Drives the local player character from joystick, mouse and jump input. Awake finds the camera
 * and the EventSystem. DmStart subscribes to the player's start and ready events and to the camera
 * event 1103, and OnPlayerReady fetches the Animator. Joystick movement is turned into a
 * camera-relative heading, and dispatcherMoveEvent passes it to the view's MoveComp; for
 * non-player roles it is also broadcast as event 1100. FixedUpdate handles jump and landing
 * animation triggers and NavMeshAgent arrival. Update re-enables movement three seconds after it
 * was disabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using ValnoZa;
using SLua;
public class MoveController : AbastractComponent
{
    /// <summary>
    /// Local animation state. Joystick or navigation sets Walking, a jump start sets Jumping, and
    /// FixedUpdate returns to Idle on landing.
    /// </summary>
    private enum CharacterState
    {
        Idle = 0,
        Walking = 1,
        Jumping = 2,
    }

    private CharacterController cc;
    public float jumpSpeed = 5.0f;
    public float moveSpeed = 2.5f;
    public bool JumpEnable = true;
    /// <summary>
    /// Last direction handed to MoveComp; dispatcherMoveEvent compares new directions against it to
    /// skip unchanged values.
    /// </summary>
    private Vector3 moveDirection = Vector3.zero;
    /// <summary>
    /// Last direction announced through event 1100, used for the 5-degree turn threshold.
    /// </summary>
    private Vector3 lastMoveDirection;
    private Animator animator;
    /// <summary>
    /// Jump request set by Jump() and consumed by the next grounded FixedUpdate.
    /// </summary>
    private bool jumping = false;
    public EventSystem eventSystem = null;
    public LolCameraController camera = null;
    public PlayerUnit player;
    private Vector3[] corners = new Vector3[0];  
    private bool _moveEnable = true;
    /// <summary>
    /// NavMeshAgent destination tested for arrival in FixedUpdate; reset to zero after arrival.
    /// </summary>
    private Vector3 _aimPoint = new Vector3(0, 0, 0);
    /// <summary>
    /// Set by OnPlayerReady; until it is true, FixedUpdate only retries the camera lookup.
    /// </summary>
    bool _isReady = false;
	public GameObject currentCouldClickObj; //准备点击的特效物体
    private CharacterState characterState;

    /// <summary>
    /// Every assignment, true or false, also calls endMove, so re-enabling movement also stops the
    /// character and hides the joystick visuals.
    /// </summary>
    public bool MoveEnable
    {
        get
        {
            return _moveEnable;
        }
        set
        {
            _moveEnable = value;
            endMove();
        }
    }

    void Awake()
    {
        cc = GetComponent<CharacterController>();
        // A GameObject named EventSystem must exist whenever Main Camera does, because the result
        // of that Find is used without a null check.
        GameObject go = GameObject.Find("Main Camera");
        if (go)
        {
            eventSystem =
			GameObject.Find("EventSystem").GetComponent<EventSystem>();
            camera = (LolCameraController)go.GetComponent<LolCameraController>();
        }
        else
            Debug.LogError("Main Camera not found!");

    }

    /// <summary>
    /// Handler for global event 1103; the event sender must be the LolCameraController, since it is
    /// cast directly.
    /// </summary>
    public void OnCameraReady(IEvent evt)
    {
        eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();
        camera = (LolCameraController)evt.GetSender();
    }

    public override bool IsReady()
    {
        return _isReady;
    }

    public override void DmStart()
    {
        // PlayerUnit must be on the same GameObject; events 100001 and 100002 come from that
        // player, while 1103 comes through the global EventMgr.
        player = GetComponent<PlayerUnit>();
        player.AddListener(100001, this, OnPlayerStart);
        player.AddListener(100002, this, OnPlayerReady);
        EventMgr.Instance.AddListener(1103, this, OnCameraReady);
        characterState = CharacterState.Idle;
    }

    public void OnPlayerStart(IEvent evt)
    {
    }

    public void OnPlayerReady(IEvent evt)
    {
        // Set before the camera check so that, if no camera exists yet, FixedUpdate later fetches
        // the Animator and locks the camera once it finds one.
        _isReady = true;
        
        if (camera == null)
        {
            return;
        }
        PlayerUnit player = (PlayerUnit)evt.GetSender();
        animator = player.getGameView().ModelInstance.GetComponent<Animator>();
        camera.LockTarget(player.transform);
    }

    void OnEnable()
    {
        // EasyJoystick events are static, so handlers are added here and removed in OnDisable and
        // OnDestroy; this keeps a disabled or destroyed controller from reacting.
        EasyJoystick.On_JoystickMove += OnJoystickMove;
        EasyJoystick.On_JoystickMoveEnd += OnJoystickMoveEnd;
        EasyJoystick.On_JoystickMoveStart += OnJoystickMoveStart;
    }

    void OnDisable()
    {
        moveDirection = Vector3.zero;
        EasyJoystick.On_JoystickMove -= OnJoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= OnJoystickMoveEnd;
        EasyJoystick.On_JoystickMoveStart -= OnJoystickMoveStart;
    }

    void OnDestroy()
    {
        // Removing handlers that OnDisable already removed has no effect on the events.
        moveDirection = Vector3.zero;
        EasyJoystick.On_JoystickMove -= OnJoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= OnJoystickMoveEnd;
        EasyJoystick.On_JoystickMoveStart -= OnJoystickMoveStart;
    }

    public void MoveCameraToPlayer()
    {
        // Requires camera to be set already by Awake, OnCameraReady or FixedUpdate.
        camera.LockTarget(transform);
    }

    private void OnJoystickMoveStart(MovingJoystick move)
    {
        // Every handler on these static events receives all joysticks, so each one filters on the
        // joystick named MoveJoystick.
        if (move.joystickName != "MoveJoystick")
        {
            return;
        }
        // Returns the camera to this character and calls ReachedEndOfPath on the view's
        // pathfinding component before joystick steering begins.
        camera.LockTarget(transform);
        player.getGameView().PathfindingComp.ReachedEndOfPath();
    }

    private void OnJoystickMoveEnd(MovingJoystick move)
    {
		if (move.joystickName == "MoveJoystick") {
			endMove ();
		}
    }

	public void endMove(){
		// Does nothing until the Animator has been fetched. It sends a zero direction so MoveComp
		// stops, then hides the touch visuals of the EasyJoystick expected as child 3 of
		// FingerGestureControll.
		if (animator) {
			animator.ResetTrigger ("run");
			animator.SetTrigger ("stand");
			dispatcherMoveEvent (Vector3.zero);
			characterState = CharacterState.Idle;
            GameObject.Find("FingerGestureControll").transform.GetChild(3).gameObject.GetComponent<EasyJoystick>().showTouch = false;
            GameObject.Find("FingerGestureControll").transform.GetChild(3).gameObject.GetComponent<EasyJoystick>().showZone = false;
            GameObject.Find("FingerGestureControll").transform.GetChild(3).gameObject.GetComponent<EasyJoystick>().showDeadZone = false;
		}
	}

	private void OnJoystickMove(MovingJoystick move){

        if (!MoveEnable)
        {
            return;
        }
        if (move.joystickName != "MoveJoystick")
        {
        	return;
        }

        float joystickAxis_x = move.joystickAxis.x;
        float joystickAxis_y = move.joystickAxis.y;

        // A centred stick or an airborne character leaves the direction unchanged; releasing the
        // stick is handled by OnJoystickMoveEnd.
        if (joystickAxis_y != 0 || joystickAxis_x != 0)
        {
            if (player.getGameView().MoveComp.IsGrounded())
            {
                GameObject.Find("FingerGestureControll").transform.GetChild(3).gameObject.GetComponent<EasyJoystick>().showTouch = true;
                GameObject.Find("FingerGestureControll").transform.GetChild(3).gameObject.GetComponent<EasyJoystick>().showZone = true;
                GameObject.Find("FingerGestureControll").transform.GetChild(3).gameObject.GetComponent<EasyJoystick>().showDeadZone = true;
				isLongPress = false;
				longPressTime = 0.0f;
				// Joystick steering takes over from navigation, so an active NavMeshAgent is
				// switched off.
				if(GetComponent<NavMeshAgent>()!=null && GetComponent<NavMeshAgent>().enabled ){
					GetComponent<NavMeshAgent>().enabled = false;
				}
					
				// Maps the stick onto the ground relative to the camera. With camera forward
				// (0,0,1) and right (1,0,0), axis (1,0) gives direction (1,0), so the character
				// faces +x. Only x and z are used and LookAt keeps the current height, so camera
				// pitch and stick deflection change the heading but not the speed.
				Vector3 forward = camera.transform.forward.normalized;
				Vector3 right = camera.transform.right.normalized;
				float directionX = right.x*joystickAxis_x + forward.x * joystickAxis_y;
				float directionZ = right.z * joystickAxis_x + forward.z * joystickAxis_y;
				transform.LookAt(new Vector3(transform.position.x+directionX,transform.position.y,transform.position.z+directionZ));
				// After the level LookAt, forward is horizontal, so target always has length
				// moveSpeed, 2.5 by default.
				Vector3 target =transform.forward.normalized * moveSpeed;
				characterState= CharacterState.Walking;
				animator.SetTrigger ("run");
				dispatcherMoveEvent(target);
				// For the guide player, every accepted move frame calls OneStep.
				if (player.playerName == "guide")
                {
					GuideSceneManager.Instance.OneStep();
				}
            }
        }
    }

    private void dispatcherMoveEvent(Vector3 dir)
    {
        // Unchanged directions are dropped, so holding the stick steady sends nothing new to
        // MoveComp or the event system.
        if (dir == moveDirection)
        {
            return;
        }
        moveDirection = dir;
        player.getGameView().MoveComp.SetMoveDirection(moveDirection);
        // For RolePlay.player, only MoveComp is updated. Other roles also raise event 1100 with
        // the direction as data, but only when it turns more than 5 degrees from the last
        // announced one; a 3-degree change updates MoveComp without an event.
        if (player.Role == RolePlay.player)
        {
			return;
		}
		if (Vector3.Angle (lastMoveDirection, dir) > 5) {
			lastMoveDirection = moveDirection;
			GameEvent evt = new GameEvent (1100, this);
			evt.data = dir;
			EventMgr.Instance.TriggerEvent (evt);
		}
    }

    private void dispatcherJumpEvent()
    {
        // Event 1101 carries no data; listeners get only this controller as sender.
        GameEvent evt = new GameEvent(1101, this);
        EventMgr.Instance.TriggerEvent(evt);
    }

	/// <summary>
	/// 点击界面小按钮面板内的主按钮.
	/// </summary>
	public void MainClickObj(){
		// The guide player's button press always goes to FourStep and skips the object
		// interaction.
		if(player.playerName == "guide") {
			GuideSceneManager.Instance.FourStep();
			return;
		}
		// With no object in range nothing happens. Otherwise the object must carry
		// IncidentTriggerControl, and its IsTriggered flag picks the talk handler over the click
		// handler, which is sent up the hierarchy without requiring a receiver.
		if(currentCouldClickObj == null){
		}else if(currentCouldClickObj.GetComponent<IncidentTriggerControl>().incidentData.IsTriggered){
			currentCouldClickObj.SendMessageUpwards("EnterTalkTriggerHandler",SendMessageOptions.DontRequireReceiver);
		}else{
			currentCouldClickObj.SendMessageUpwards("EnterOnClickHandler",SendMessageOptions.DontRequireReceiver);
		}
	}

    float longPressTime = 0.0f;
    bool isLongPress = false;
    /// <summary>
    /// Seconds spent with movement disabled; Update re-enables movement and jumping after 3 seconds
    /// and resets this counter.
    /// </summary>
    public float moveEnableTime = 0.0f;

    void Update()
    {
        if (!MoveEnable) {
            // Accumulates frame time, so at 60 frames per second the 3-second limit is reached
            // after about 180 frames.
            moveEnableTime += Time.deltaTime;
            if (moveEnableTime >= 3f)
            {

                MoveEnable = true;
                JumpEnable = true;
                moveEnableTime = 0f;

            }
           
        }

		// For RolePlay.player, a click on this character's own BoxCollider on layer 18 stops
		// movement and plays an idle clip on the first child's Animator: idle_01 for actor models
		// 1 and 2, idle_02 otherwise.
		if (player.Role == RolePlay.player && (Input.GetMouseButtonDown (0))) {
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(Physics.Raycast(ray,out hit,Mathf.Infinity, 1 << 18)){

					if(hit.collider==((GameObject)transform.gameObject).GetComponent<BoxCollider>()){
						endMove();
                        if (DmRuntimeData.Instance.GetActorModel()==1 || DmRuntimeData.Instance.GetActorModel() == 2)
                        {
                            transform.gameObject.transform.GetChild(0).GetComponent<Animator>().Play("idle_01");
                        }
                        else
                        {
                            transform.gameObject.transform.GetChild(0).GetComponent<Animator>().Play("idle_02");
                        }
                        
					}
				}
		}

    }

    void FixedUpdate()
    {
        // While navigating, arrival is tested on horizontal distance only. At position (3,1,4)
        // with aim point (3,0,4.4) the offset is (0,0,-0.4), whose magnitude 0.4 is within 0.5, so
        // the agent stops and the NPC arrival message is sent.
        if (player.GetComponent<NavMeshAgent>() && player.GetComponent<NavMeshAgent>().enabled)
        {
            Vector3 offset = transform.position - _aimPoint;
            offset.y = 0;
            if (offset.magnitude <= 0.5f)
            {
                player.GetComponent<NavMeshAgent>().enabled = false;
                animator.Play("Grounded");
                endMove();
                OtherManager.Instance.SendGotoNPC("已经到达NPC可以开始任务");
                _aimPoint = Vector3.zero;
            }
        }

        // Until both a camera and readiness exist, each step retries the camera lookup and returns
        // early, so no jump, landing or animation logic runs.
        if (camera == null || !_isReady)
        {
            GameObject go = GameObject.Find("Main Camera");
            if (go)
            {
                eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();
                camera = (LolCameraController)go.GetComponent<LolCameraController>();
                if (_isReady)
                {
                    animator = player.getGameView().ModelInstance.GetComponent<Animator>();
                    camera.LockTarget(player.transform);
                }
            }
            return;
        }

        if ((player.getGameView().MoveComp.IsGrounded()))
        {
            // Landing is handled before a new jump starts, so a queued jump fires on the same step
            // the character lands. The Idle/Walking check below then sees Jumping and leaves the
            // jump trigger alone.
            if (characterState == CharacterState.Jumping)
            {
                dispatcherMoveEvent(Vector3.zero);
                animator.ResetTrigger("run");
                animator.ResetTrigger("fallDown");
                animator.ResetTrigger("jump");
                animator.SetTrigger("onGround");
                characterState = CharacterState.Idle;
            }
            if(player.GetComponent<NavMeshAgent>()!=null&&Input.GetMouseButtonDown(0))
            {
                // A click while a UI element is selected ends this step early, skipping the jump
                // handling and the Forward update below.
                if (eventSystem.currentSelectedGameObject != null)
                {
                    return;
                }

                //射线，点击的屏幕位置的转换――
                Ray ray = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                  
                if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << 8))
                {
                   Vector3 point = hit.point;
                }
            }
            // Both the Jump button and the flag from Jump() are acted on only during grounded
            // steps.
            if ((Input.GetButtonDown("Jump")) || jumping)
            {
                animator.ResetTrigger("onGround");
                animator.SetTrigger("jump");
                player.getGameView().MoveComp.SetJump(jumpSpeed);
                characterState = CharacterState.Jumping;
                jumping = false;
                dispatcherJumpEvent();
            }
            if (characterState == CharacterState.Idle || characterState == CharacterState.Walking)
            {
                animator.ResetTrigger("fallDown");
                animator.SetTrigger("onGround");
            }
        }

        // Forward is a two-value signal: 1 whenever the CharacterController has any velocity and 0
        // otherwise, not a proportional speed.
        float speed = cc.velocity.sqrMagnitude > 0 ? 1.0f : 0.0f;
        animator.SetFloat("Forward", speed);

    }


    public void Jump(){
        // Only queues the jump; if called while airborne, the flag stays set and the jump fires on
        // the first grounded FixedUpdate. Any NavMeshAgent is switched off first so it stops
        // moving the character.
        if (!JumpEnable)
            return;
        if (GetComponent<NavMeshAgent>() != null)
        {
            GetComponent<NavMeshAgent>().enabled = false;
        }
        jumping = true;
        AudioManager.Instance.playMusicByID(22);

    }

    public void WalkToPoint(Vector3 point)
    {
        NavMeshPath path = new NavMeshPath();
        // Whatever corners CalculatePath leaves in the path are handed to the player's pathfinding
        // component, including none when no path is found.
        NavMesh.CalculatePath(transform.position, point, NavMesh.AllAreas, path);
        player.PathfindingComp.WalkByPaths(path.corners);
    }

    /// <summary>
    /// Hands movement to the NavMeshAgent and stores the destination in _aimPoint for the arrival
    /// test in FixedUpdate; requires the Animator and a NavMeshAgent on the player.
    /// </summary>
    public void NavToPoint(Vector3 point) {
        characterState = CharacterState.Walking;

        transform.LookAt(point);
         animator.SetTrigger("run");
        animator.Play("run");
        player.GetComponent<NavMeshAgent>().enabled = true;
        player.GetComponent<NavMeshAgent>().SetDestination(point);
        _aimPoint = point;
    }
}
