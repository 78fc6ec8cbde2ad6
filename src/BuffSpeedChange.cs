/*
 * Applies a speed multiplier: the new speed is normalSpeed times effect, so with normalSpeed 4 an
 * effect of 0.5 gives 2 and 1.5 gives 6. Effects below 1 show the decelerate prefab, others the
 * accelerate one. A MoveController is changed directly; otherwise the speed goes to the view's
 * pathfinding move component. RemoveEffect sets the speed back to normalSpeed, then destroys the
 * prefab and the component.
 */
using UnityEngine;

public class BuffSpeedChange : BuffBase
{
    private GameObject _buffEffect;

    private float _recordSpeed;
    private MoveController _mc;
    public override void CreateEffect()
    {
        if(_buffData.effect < 1)
        {
            completeload("Objects/SkillItemBuffDecelerate");
        }
        else
        {
            completeload("Objects/SkillItemBuffAccelerate");
        }

        _mc = GetComponent<MoveController>();
        if (_mc)
        {
            _recordSpeed = OtherManager.Instance.normalSpeed;
            _mc.moveSpeed = OtherManager.Instance.normalSpeed * _buffData.effect;
        }
        else
        {
            _recordSpeed = GetComponent<PlayerUnit>().getGameView().PathfindingComp.m_object.MoveComp.moveSpeed;
            GetComponent<PlayerUnit>().getGameView().PathfindingComp.m_object.MoveComp.moveSpeed = OtherManager.Instance.normalSpeed* _buffData.effect;
        }
    }
    private void completeload(string str)
    {
        GameObject temp = GameObject.Instantiate(Resources.Load(str) as GameObject);

        _buffEffect = temp;
        _buffEffect.transform.SetParent(transform, false);
    }
    public override void RemoveEffect()
    {
        if(_mc)
        {
            _mc.moveSpeed = OtherManager.Instance.normalSpeed;
            _mc = null;
        }
        else
        {
            GetComponent<PlayerUnit>().getGameView().PathfindingComp.m_object.MoveComp.moveSpeed = OtherManager.Instance.normalSpeed;
        }
        Destroy(_buffEffect);

        Destroy(this);
    }
}
