/*
 * Moves and animates a player through its game view's move component. Direction and jump requests
 * come in through SetMoveDirection and Jump, and FixedUpdate turns them into jump impulses and
 * into run, stand, jump and landing triggers on the model's Animator. It waits for the
 * PlayerUnit's ready event before touching the Animator, and corrects position only when the
 * player has drifted far.
 */
using ValnoZa;
using UnityEngine;

public class MoveControllerOther : AbastractComponent
{
	enum CharacterState
	{
		Idle = 0,
		Walking = 1,
		Jumping = 2
	}

	private CharacterController cc;
	private Vector3[] corners = new Vector3[0];
	private Vector3 moveDirection;
	private Animator animator;
	public float jumpSpeed = 4.0f;
	private bool jumping;
	public PlayerUnit player;

	private bool _isReady;
	private float time;

	private CharacterState characterState;

	void Awake ()
	{
		moveDirection = Vector3.zero;
		cc = this.GetComponent<CharacterController> ();
	}

	public override bool IsReady ()
	{
		return _isReady;
	}

	public override void DmStart ()
	{
		player = this.GetComponent<PlayerUnit> ();
		// PlayerUnit fires 100001 from Start and 100002 on its first Update; only the second marks
		// this controller ready.
		player.AddListener (100001, this, OnPlayerStart);
		player.AddListener (100002, this, OnPlayerReady);
		
		characterState = CharacterState.Idle;
	}

	public void OnPlayerStart (IEvent evt)
	{

	}

	public void OnPlayerReady (IEvent evt)
	{
		animator = player.getGameView ().ModelInstance.GetComponent<Animator> ();
		_isReady = true;
	}

	//移动方向输入
	public void SetMoveDirection (Vector3 dir)
	{
		moveDirection = dir;
		player.getGameView ().MoveComp.SetMoveDirection (moveDirection);
		if (moveDirection != Vector3.zero) {
			// Looks at a point level with the player, so turning never tilts it up or down.
			this.transform.LookAt (new Vector3 (this.transform.position.x + moveDirection.x, this.transform.position.y, this.transform.position.z + moveDirection.z));
		}
	}
	
	//更新玩家位置
	public void UpdatePlayerPosition(Vector3 newPosition){
		// Snaps only when more than 5 units apart; smaller differences are left as they are.
		if(Vector3.Distance(this.transform.position, newPosition) > 5){
			this.transform.position = newPosition;
		}else{
		}
	}
	

	void FixedUpdate ()
	{
		time += Time.deltaTime;
		// Each time the counter reaches one second, a 1100 event holding the current direction is
		// built and the counter starts again.
		if (time >= 1) {
			GameEvent ne = new GameEvent (1100, this);
			ne.data = moveDirection;
			time = 0;
		}
		// Nothing below runs until OnPlayerReady has cached the Animator.
		if (!IsReady ())
			return;
		//落地     
		if (player.getGameView ().MoveComp.IsGrounded ()) {	
			//落地动画
			if (characterState == CharacterState.Jumping) {
				// Landing after a jump clears the stored direction and the pending run, fall and
				// jump triggers, then plays onGround.
				moveDirection = Vector3.zero;
				animator.ResetTrigger ("run");
				animator.ResetTrigger ("fallDown");
				animator.ResetTrigger ("jump");
				animator.SetTrigger ("onGround");
				characterState = CharacterState.Idle;
			}
			//处理跳跃
			if (jumping) {
				// A jump asked for through Jump is held until the player is grounded, then applied
				// once and the flag cleared.
				animator.ResetTrigger ("onGround");
				animator.SetTrigger ("jump");
				player.getGameView ().MoveComp.SetJump (jumpSpeed);  
				jumping = false;
				characterState = CharacterState.Jumping;
			}
			if (characterState == CharacterState.Idle || characterState == CharacterState.Walking) {
				//播放站立或走路动画
				animator.ResetTrigger ("fallDown");
				animator.SetTrigger ("onGround");
			}
		} else { //空中       
			//处于下落阶段时没有别的动作
		}
		// Any nonzero direction plays run, otherwise stand plays; the opposite trigger is reset so
		// both are never pending together.
		float value = moveDirection.sqrMagnitude > 0 ? 1 : 0;
		if (value > 0) {
			animator.ResetTrigger ("stand");
			animator.SetTrigger ("run");
		} else {
			animator.ResetTrigger ("run");
			animator.SetTrigger ("stand");
		}
	}

	public void Jump ()
	{
		jumping = true;
	}

	public void WalkToPoint (Vector3 point)
	{
		NavMeshPath path = new NavMeshPath ();  
		// The path is computed across all NavMesh areas, and its corner points are handed to the
		// pathfinding component to walk.
		NavMesh.CalculatePath(this.transform.position, point, NavMesh.AllAreas, path);
		player.getGameView().PathfindingComp.WalkByPaths(path.corners);  
	} 
}
