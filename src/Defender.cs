/*
 * Reports trigger contacts to the other object's CollisionProxy, passing the actor's unit, but
 * only when that proxy's handler accepts it.
 */
using UnityEngine;

public class Defender : MonoBehaviour 
{
    public ActorController Actor;
    public IUnit Owner;
	void Start () 
    {
        // Copied once in Start, so a unit assigned to the actor later is not seen here.
        Owner = Actor.UnitInstance;
	}
	
	void Update () 
    {
	
	}

    void OnTriggerEnter(Collider other)
    {
        CollisionProxy proxy = other.gameObject.GetComponent<CollisionProxy>();
        if (proxy && proxy.NeedHandleCollision(Owner))
        {
            proxy.HandleCollision(Owner);
        }
    }

    void OnCollisionEnter(Collision collisionInfo)  
    {  
        Debug.Log("碰撞到的物体的名字是：" + collisionInfo.gameObject.name);  
    }  
}
