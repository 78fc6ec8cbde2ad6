using UnityEngine;

/// <summary>
/// Handles collisions for a held weapon. For any unit other than its owner, it fires the unit's
/// "BeAttack" animator trigger and plays that unit's hit effect. OnAttackBegin and OnAttackEnd
/// switch AttackBox's collider on and off to bound the hit window.
/// </summary>
public class Weapon : CollisionHandler
{
    public Transform AttackBox;
    public Transform effectNormalAttack;
    public float scale = 1.0f;

	// Use this for initialization
	void Start ()
	{
	    
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("触发到的物体的名字是：" + other.gameObject.name);
    }

    private void OnCollisionEnter(Collision collisionInfo)
    {
        Debug.Log("碰撞到的物体的名字是：" + collisionInfo.gameObject.name);
    }

    public override void HandleCollisionWith(IUnit unit)
    {
        Debug.Log(unit.name);
        // GetComponentInChildren also searches the unit's own object, so the Animator can sit on
        // the root or on any child.
        Animator anim = unit.getGameObject().GetComponentInChildren<Animator>();
        anim.SetTrigger("BeAttack");
        HitEffect he = unit.getModel().getHitEffect();
        he.Play();
        Debug.Log("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
    }

    public override bool NeedHandleCollision(IUnit unit)
    {
        // Reference comparison keeps the owner from being treated as its own target.
        return this.OwnerInstance != unit;
    }

    public void OnAttackBegin()
    {
        this.AttackBox.GetComponent<Collider>().enabled = true;
    }

    public void OnAttackEnd()
    {
        this.AttackBox.GetComponent<Collider>().enabled = false;
    }

}
