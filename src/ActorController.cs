/*
 * Routes animation events to weapons. attack_begin and attack_end take the slot number from the
 * event's intParameter, look up the WeaponController with that slotID among those cached in Start,
 * and call the Weapon on its current weapon object.
 */
using UnityEngine;
using DG.Tweening;

public class ActorController : MonoBehaviour 
{
    public IUnit UnitInstance = null;
    //攻击音效
    public string AttackSound;
    //怪物咆哮音效
    public string[] RoarSounds;
    WeaponController[] weaponList = null;
	void Start () 
    {
        weaponList = base.gameObject.GetComponents<WeaponController>();
	}
	
	void Update () 
    {
	
	}

    /// <summary>
    /// Returns the Weapon of the first controller whose slotID matches, or null when none does.
    /// </summary>
    public Weapon getWeaponBySlot(int slot)
    {
        foreach (WeaponController wc in weaponList)
        {
            if (wc.slotID == slot)
            {
                return wc.curWeapon.GetComponent<Weapon>();
            }
        }
        return null;
    }

    public void attack_phase(AnimationEvent ae)
    {
        
    }

    public void attack_begin(AnimationEvent ae)
    {
       int slot =  ae.intParameter;
       Weapon wc = getWeaponBySlot(slot);
       wc.OnAttackBegin();
    }

    public void attack_end(AnimationEvent ae)
    {
        int slot = ae.intParameter;
        Weapon wc = getWeaponBySlot(slot);
        wc.OnAttackEnd();
    }
}
