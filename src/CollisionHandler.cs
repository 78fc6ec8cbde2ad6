using UnityEngine;
/// <summary>
/// 碰撞处理器
/// </summary>
public abstract class CollisionHandler : MonoBehaviour
{
    /// <summary>
    /// Subclasses decide which units they react to and what a hit does.
    /// </summary>
    protected IUnit owner;

    public IUnit OwnerInstance
    {
        get { return owner; }
        set { owner = value; }
    }
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// The unit passed in comes from the Defender that entered the trigger.
    /// </summary>
    public abstract void HandleCollisionWith(IUnit go);

    public abstract bool NeedHandleCollision(IUnit unit);

}
