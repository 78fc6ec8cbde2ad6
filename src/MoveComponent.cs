using ValnoZa;
using UnityEngine;

/// <summary>
/// Moves the view's GameObject every update: horizontally by MoveDirection (a velocity, in units
/// per second) and vertically by a jump started with SetJump.
/// The move controllers pass their own velocity (facing times their moveSpeed), and remote players
/// the velocity received from the network; moveSpeed is the speed PathfindingComponent walks at,
/// which speed buffs change for units without a MoveController.
/// A CharacterController on the object does the moving when there is one; while it is disabled
/// (movement forbidden, rope, car) the unit stays where it is. There are no ground queries: a jump
/// lands when the unit is back at the height it took off from.
/// </summary>
public class MoveComponent : ComponentBase
{
    /// <summary>
    /// Downward acceleration during a jump, in units per second squared.
    /// </summary>
    public const float GRAVITY = 9.8f;

    public float moveSpeed;

    private Vector3 _moveDirection = Vector3.zero;
    private bool _isGrounded = true;
    private float _verticalSpeed;
    private float _takeOffHeight;
    private CharacterController _controller;

    public MoveComponent()
    {
    }

    public Vector3 MoveDirection
    {
        get
        {
            return _moveDirection;
        }
    }

    public override void Init(AbstractEntity unit)
    {
        base.Init(unit);
        moveSpeed = OtherManager.Instance.normalSpeed;
        _controller = m_object.GetComponent<CharacterController>();
    }

    public bool IsGrounded()
    {
        return _isGrounded;
    }

    /// <summary>
    /// Only the horizontal part is used; a zero vector stops the unit.
    /// </summary>
    public void SetMoveDirection(Vector3 direction)
    {
        direction.y = 0;
        _moveDirection = direction;
    }

    /// <summary>
    /// Starts a jump with the given upward speed. A jump asked for in the air is ignored.
    /// </summary>
    public void SetJump(float jumpSpeed)
    {
        if (!_isGrounded)
        {
            return;
        }
        _isGrounded = false;
        _verticalSpeed = jumpSpeed;
        _takeOffHeight = m_object.transform.position.y;
    }

    public override void Update()
    {
        base.Update();

        float deltaTime = Time.deltaTime;
        Vector3 motion = _moveDirection * deltaTime;
        if (!_isGrounded)
        {
            float height = m_object.transform.position.y;
            float nextHeight = height + _verticalSpeed * deltaTime;
            _verticalSpeed -= GRAVITY * deltaTime;
            if (nextHeight <= _takeOffHeight && _verticalSpeed < 0)
            {
                // Landed: the last step stops exactly at the take-off height.
                nextHeight = _takeOffHeight;
                _verticalSpeed = 0;
                _isGrounded = true;
            }
            motion.y = nextHeight - height;
        }

        if (motion == Vector3.zero)
        {
            return;
        }

        if (_controller != null)
        {
            if (_controller.enabled)
            {
                _controller.Move(motion);
            }
        }
        else
        {
            m_object.transform.position += motion;
        }
    }
}
