/*
 * Makes the player's name mesh blink while the buff is on: CreateEffect hides it and notes the
 * time, ChildUpdate flips visibility each time more than timeInterval seconds pass, and
 * RemoveEffect shows it again and removes the component.
 */
using UnityEngine;

public class BuffFlicker : BuffBase 
{
    private bool _curStatus;
    private float _curStartTime;

    public float timeInterval = 0.2f;

    private PlayerUnit _pu;
    public override void CreateEffect()
    {
        _pu = GetComponent<PlayerUnit>();
        _curStatus = false;
        _pu.ShowNameMesh(_curStatus, true);

        _curStartTime = Time.time;
    }

    protected override void ChildUpdate ()
    {
        if ((Time.time - _curStartTime) > timeInterval)
        {
            _curStatus = !_curStatus;
            _pu.ShowNameMesh(_curStatus, true);

            _curStartTime = Time.time;
        }
    }

    public override void RemoveEffect()
    {

        var p = GetComponent<PlayerUnit>();
        p.ShowNameMesh(true, true);

        Destroy(this);
    }
}
