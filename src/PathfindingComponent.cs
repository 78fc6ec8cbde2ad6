using ValnoZa;
using UnityEngine;

/// <summary>
/// Walks the unit along the corners of a computed path (NavMesh.CalculatePath): each update it
/// points the view's MoveComponent at the next corner at MoveComponent.moveSpeed and turns the unit
/// to face it. ReachedEndOfPath, called at the last corner or by the AI and the joystick to break
/// off, drops the path and stops the unit.
/// </summary>
public class PathfindingComponent : ComponentBase
{
    /// <summary>
    /// A corner counts as reached within this horizontal distance, or within one step if a step is
    /// longer.
    /// </summary>
    public const float ARRIVE_DISTANCE = 0.1f;

    private Vector3[] _corners;
    private int _cornerIndex;

    public PathfindingComponent()
    {
    }

    /// <summary>
    /// Replaces any path being walked. An empty or missing path (unreachable target) stops the unit.
    /// </summary>
    public void WalkByPaths(Vector3[] corners)
    {
        if (corners == null || corners.Length == 0)
        {
            ReachedEndOfPath();
            return;
        }
        _corners = corners;
        _cornerIndex = 0;
    }

    public void ReachedEndOfPath()
    {
        // Only a path being walked is stopped, so a direction set by a move controller survives.
        if (_corners == null)
        {
            return;
        }
        _corners = null;
        _cornerIndex = 0;
        MoveComponent move = m_object.MoveComp;
        if (move != null)
        {
            move.SetMoveDirection(Vector3.zero);
        }
    }

    public override void Update()
    {
        base.Update();
        if (_corners == null)
        {
            return;
        }
        MoveComponent move = m_object.MoveComp;
        if (move == null)
        {
            return;
        }

        Transform trans = m_object.transform;
        float arriveDistance = Mathf.Max(ARRIVE_DISTANCE, move.moveSpeed * Time.deltaTime);
        Vector3 offset = _corners[_cornerIndex] - trans.position;
        offset.y = 0;
        // Skips every corner already reached; the first corner is usually the start position.
        while (offset.magnitude <= arriveDistance)
        {
            _cornerIndex++;
            if (_cornerIndex >= _corners.Length)
            {
                ReachedEndOfPath();
                return;
            }
            offset = _corners[_cornerIndex] - trans.position;
            offset.y = 0;
        }

        move.SetMoveDirection(offset.normalized * move.moveSpeed);
        trans.LookAt(new Vector3(trans.position.x + offset.x, trans.position.y, trans.position.z + offset.z));
    }
}
