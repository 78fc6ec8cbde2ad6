/*
 * Base for a timed buff component. InitData stores the buff data and applies the effect. Each
 * frame, Update runs the subclass hook. Once keepTime seconds have passed since startTime, it
 * removes the effect and reports the buff type through removeCallBack.
 */
using UnityEngine;

public class BuffBase : MonoBehaviour
{
    public BuffControl.AutoRemoveCallBack removeCallBack;
    protected BuffData _buffData;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        ChildUpdate();
        if (Time.time - _buffData.startTime >= _buffData.keepTime)
        {
            RemoveEffect();
            if (removeCallBack != null)
            {
                removeCallBack(_buffData.type);
            }
        }
    }

    protected virtual void ChildUpdate()
    {

    }

    public virtual void InitData(BuffData buffData)
    {
        _buffData = buffData;
        CreateEffect();
    }

    public virtual void CreateEffect()
    {
    }

    public virtual void RemoveEffect()
    {
    }
}
