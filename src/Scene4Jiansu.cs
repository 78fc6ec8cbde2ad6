/*
 * Halves a player's speed while the player is inside this trigger volume. OnTriggerEnter records
 * OtherManager's normalSpeed and sets the mover to half of it, and OnTriggerExit sets it back to
 * the recorded value. Only objects named HeroPlayer or whose name starts with OtherPlayer are
 * affected.
 */
using UnityEngine;
using torvatra;

public class Scene4Jiansu : MonoBehaviour {

    bool _isTrigger = false;
    float _recordSpeed;
	void Start () 
    {
	
	}
	
	void Update () 
    {
	
	}

    void OnTriggerEnter(Collider collider)
    {
        if(!_isTrigger)
        {
            if(collider.gameObject.name != "HeroPlayer" && !collider.gameObject.name.StartsWith("OtherPlayer"))
            {
                return;
            }

            // A MoveController on the collider is changed directly; otherwise the speed goes
            // through the PlayerUnit's pathfinding move component. For example, a normalSpeed of 6
            // gives 3 inside.
            MoveController move = collider.gameObject.GetComponent<MoveController>();
            if(move)
            {
                _recordSpeed = OtherManager.Instance.normalSpeed;
                move.moveSpeed = _recordSpeed * 0.5f;
            }
            else
            {
                _recordSpeed = OtherManager.Instance.normalSpeed;
                PlayerUnit playerUnit = collider.gameObject.GetComponent<PlayerUnit>();
                playerUnit.getGameView().PathfindingComp.m_object.MoveComp.moveSpeed = _recordSpeed * 0.5f;
            }
           
        }
    }

    void OnTriggerExit(Collider collider)
    {
        if (!_isTrigger)
        {
            if (collider.gameObject.name != "HeroPlayer" && !collider.gameObject.name.StartsWith("OtherPlayer"))
            {
                return;
            }

            MoveController move = collider.gameObject.GetComponent<MoveController>();
            if(move)
            {
                // A speed of 0 is left alone on exit, so a player who was stopped while inside is
                // not set moving again.
                if(move.moveSpeed != 0)
                {
                    move.moveSpeed = _recordSpeed;
                }
            }
            else
            {
                PlayerUnit playerUnit = collider.gameObject.GetComponent<PlayerUnit>();
                playerUnit.getGameView().PathfindingComp.m_object.MoveComp.moveSpeed = _recordSpeed;
            }
            
        }
    }

}
