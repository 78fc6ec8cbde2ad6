/*
 * Moves a player character whose direction and position are set from outside, through
 * SetMoveDirection and UpdatePlayerPosition, instead of from local input. DmStart subscribes to
 * the player's events, and the ready event fetches the Animator and enables FixedUpdate. Each
 * physics step then mirrors the local controller's landing and jump triggers and switches between
 * run and stand from the CharacterController's velocity.
 */
using ValnoZa;
using UnityEngine;

public class MoveControllerAI : AbastractComponent
{
    private enum CharacterState
    {
        Idle = 0,
        Walking = 1,
        Jumping = 2,
    }

    private CharacterController cc;
    public float jumpSpeed=4.0f;
    private Vector3 moveDirection = Vector3.zero;
    private Animator animator;
    private bool jumping = false;
    private Vector3[] corners = new Vector3[0];
    public PlayerUnit player;
    /// <summary>
    /// Set only by OnPlayerReady, which also fetches the Animator; FixedUpdate does nothing before
    /// that.
    /// </summary>
    bool _isReady = false;
    private CharacterState characterState;

    void Awake()
    {
        moveDirection = Vector3.zero;
        cc = GetComponent<CharacterController>();
     }

    public override bool IsReady()
    {
        return _isReady;
    }

    public override void DmStart()
    {
        player = GetComponent<PlayerUnit>();
        player.AddListener(100001, this, OnPlayerStart);
        player.AddListener(100002, this, OnPlayerReady);
        characterState = CharacterState.Idle;
    }

    public void OnPlayerStart(IEvent evt)
    {
    }

    public void OnPlayerReady(IEvent evt)
    {
        animator = player.getGameView().ModelInstance.GetComponent<Animator>();
        _isReady = true;
    }

    /// <summary>
    /// A zero direction stops MoveComp but keeps the current facing, since LookAt is skipped; a
    /// non-zero one turns the character horizontally toward it.
    /// </summary>
    public void SetMoveDirection(Vector3 dir)
    {
        moveDirection = dir;
        player.getGameView().MoveComp.SetMoveDirection(moveDirection);
        if (moveDirection != Vector3.zero)
        {
            transform.LookAt(new Vector3(transform.position.x + moveDirection.x, transform.position.y, transform.position.z + moveDirection.z));
        }
    }

    /// <summary>
    /// 更新玩家的位置信息
    /// </summary>
    /// <param name="newPosition"></param>
    public void UpdatePlayerPosition(Vector3 newPosition)
    {
        // Small drift is tolerated: a position 0.3 units off is ignored and local movement
        // continues, while one 0.6 units off snaps to the new position.
        if (Vector3.Distance(transform.position, newPosition) > 0.5f)
        {
            transform.position = newPosition;
        }
    }

    void FixedUpdate()
    {
        if (!IsReady())
        {
            return;
        }

        if ((player.getGameView().MoveComp.IsGrounded()))
        {
            // Landing runs before a queued jump, so a jump can start on the same step the
            // character lands.
            if (characterState == CharacterState.Jumping)
            {
                moveDirection =  Vector3.zero;
                animator.ResetTrigger("run");
                animator.ResetTrigger("fallDown");
                animator.ResetTrigger("jump");
                animator.SetTrigger("onGround");
                characterState = CharacterState.Idle;
            }
            if (jumping)
            {
                animator.ResetTrigger("onGround");
                animator.SetTrigger("jump");
                player.getGameView().MoveComp.SetJump(jumpSpeed);
                characterState = CharacterState.Jumping;
                jumping = false;
            }
            if (characterState == CharacterState.Idle || characterState == CharacterState.Walking)
            {
                animator.ResetTrigger("fallDown");
                animator.SetTrigger("onGround");
            }
        }

        // Run and stand triggers follow the CharacterController's actual velocity every step, so
        // movement and stopping need no separate animation calls.
        float speed = cc.velocity.sqrMagnitude > 0 ? 1.0f : 0.0f;

        if (speed > 0.0f)
        {
            animator.ResetTrigger("stand");
            animator.SetTrigger("run");
           
        }
        else
        {
           
            animator.ResetTrigger("run");
            animator.SetTrigger("stand");
        }   
    }

    public void Jump()
    {
        // Consumed by the next grounded FixedUpdate after readiness.
        jumping = true;
    }

    public void WalkToPoint(Vector3 point)
    {
        // Builds a NavMesh path and passes its corners to the view's pathfinding component.
        NavMeshPath path = new NavMeshPath();
        NavMesh.CalculatePath(transform.position, point, NavMesh.AllAreas, path);
        player.getGameView().PathfindingComp.WalkByPaths(path.corners);
    }
}
