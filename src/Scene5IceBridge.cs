/*
 * Slows the local hero or another player to 60 percent of OtherManager's normalSpeed while they
 * are inside this trigger, and puts the recorded speed back when they leave. Objects with a
 * MoveController are changed directly; others go through their PlayerUnit's pathfinding move
 * component.
 */
using UnityEngine;

public class Scene5IceBridge : MonoBehaviour
{
    private bool _isTrigger = false;
    private float _recordSpeed;

    void Start()
    {
    }

    void Update()
    {

    }

    /// <summary>
    /// 碰撞触发器
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerEnter(Collider collider)
    {
        if (!_isTrigger)
        {
            if (collider.gameObject.name != "HeroPlayer" && !collider.gameObject.name.StartsWith("OtherPlayer"))
            {
                return;
            }

            MoveController mc = collider.gameObject.GetComponent<MoveController>();
            if (mc)
            {
                // For example, with normalSpeed 5 the speed on the bridge becomes 3.
                _recordSpeed = OtherManager.Instance.normalSpeed;
                mc.moveSpeed = _recordSpeed * 0.6f;
            }
            else
            {
                // Objects without a MoveController must carry a PlayerUnit.
                _recordSpeed = OtherManager.Instance.normalSpeed;
                collider.gameObject.GetComponent<PlayerUnit>().getGameView().PathfindingComp.m_object.MoveComp.moveSpeed = _recordSpeed * 0.6f;
            }
        }
    }

    /// <summary>
    /// 碰撞触发器
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerExit(Collider collider)
    {
        if (!_isTrigger)
        {
            if (collider.gameObject.name != "HeroPlayer" && !collider.gameObject.name.StartsWith("OtherPlayer"))
            {
                return;
            }

            MoveController mc = collider.gameObject.GetComponent<MoveController>();
            if (mc)
            {
                // A speed of 0 is left alone, so a stop applied elsewhere while on the bridge is
                // not overwritten.
                if (mc.moveSpeed != 0)
                { 
                    // _recordSpeed is shared by all colliders but always taken from normalSpeed,
                    // so each one is restored to that value rather than to its own earlier speed.
                    mc.moveSpeed = _recordSpeed;
                }
            }
            else
            {
                collider.gameObject.GetComponent<PlayerUnit>().getGameView().PathfindingComp.m_object.MoveComp.moveSpeed = _recordSpeed;
            }
        }
    }
}
