using UnityEngine;

/// <summary>
/// 碰撞中转，用于操作碰撞发生时，一些特定的效果
/// </summary>
public class CollisionProxy : MonoBehaviour
{

    public CollisionMode mode;

    public CollisionHandler handler;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void HandleCollision(IUnit go)
    {
        // Forwards straight to handler, so handler must be assigned. mode is not read here.
        handler.HandleCollisionWith(go);
    }

    public bool NeedHandleCollision(IUnit unit)
    {
        return handler.NeedHandleCollision(unit);
    }
}
