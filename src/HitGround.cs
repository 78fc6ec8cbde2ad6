/*
 * Turns its collider into a ground-hit sensor that is live only between animation events 110001
 * and 110002 from the weapon's owner. While it is live, touching an object named "ground" plays
 * the owner's normal-attack Event effects. The effect is placed at the collider's position with y
 * forced to 0 and faces the same way as the owner's model.
 */
using System;
using ValnoZa;
using UnityEngine;

public class HitGround : MonoBehaviour
{
    public Weapon weapon;
	// Use this for initialization
	void Start ()
	{
	    // Stays off until event 110001 turns it on. If no owner is set at this point, nothing ever
	    // enables it.
	    this.GetComponent<Collider>().enabled = false;

        if (weapon.OwnerInstance != null)
	    {
	        weapon.OwnerInstance.getAnimationListener().AddListener(110001, this, OnHitGround);
	        weapon.OwnerInstance.getAnimationListener().AddListener(110002, this, OnHitGround_Finished);
	    }
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("HitGround:触发到的物体的名字是：" + other.gameObject.name);

        if (other.gameObject.name.Equals("ground"))
        {
            Vector3 pos = this.GetComponent<Collider>().transform.position;
            // This drops the effect onto the plane y = 0, e.g. (2, 1.3, 5) becomes (2, 0, 5).
            pos.y = 0.0f;
            this.weapon.OwnerInstance.getModel().getEffectController().PlayEffect(EffectController.EFT_SlotType.EFT_SlotType_NormalAttack, EffectController.EFT_TriggerType.EFT_TriggerType_Event, pos, this.weapon.OwnerInstance.getModel().getTransform().rotation);            
        }
    }

    private void OnCollisionEnter(Collision collisionInfo)
    {
        Debug.Log("HitGround:碰撞到的物体的名字是：" + collisionInfo.gameObject.name); 
    }

    private void OnHitGround(IEvent evt)
    {
        GetComponent<Collider>().enabled = true;
    }

    private void OnHitGround_Finished(IEvent evt)
    {
        GetComponent<Collider>().enabled = false;
    }
}
