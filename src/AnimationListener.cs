using UnityEngine;
using ValnoZa;

public class AnimationListener : EventDispatcherProxy
{
    public AnimationListener()
        : base()
    {

    }

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void AnimationStart(AnimationEvent ae)
    {
    }

    public void AnimationComplete(AnimationEvent ae)
    {
    }

    /// <summary>
    /// 落地了
    /// </summary>
    /// <param name="ae"></param>
    public void HitGround(AnimationEvent ae)
    {
        // Handlers match on id 110001 for landing and 110002 for landing finished.
        GameEvent ge = new GameEvent(110001, this);
        ge.data = this;
        TriggerEvent(ge);
    }

    /// <summary>
    /// 落地完了
    /// </summary>
    /// <param name="ae"></param>
    public void HitGround_Finished(AnimationEvent ae)
    {
        GameEvent ge = new GameEvent(110002, this);
        ge.data = this;
        TriggerEvent(ge);
    }
}
