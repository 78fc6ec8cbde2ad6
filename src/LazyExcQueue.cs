/*
 * Holds parameterless callbacks and, on Execute, runs them in insertion order and then clears
 * them; Facade calls Execute once per frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Foundation.Generic;

public class LazyExcQueue
{
    ///
    //所有的游戏对象，不再寻路中的执行队列
    ///
    public List<DelegateDeclare.VoidFnVoid> queue = new List<DelegateDeclare.VoidFnVoid>();

    public LazyExcQueue()
    {

    }

    public void Execute()
    {
        if (queue.Count>0)
        {
            foreach (DelegateDeclare.VoidFnVoid vfn in queue)
            {
                vfn();
            }
        }
        queue.Clear();
    }

    public void Append(DelegateDeclare.VoidFnVoid fn)
    {
        queue.Add(fn);
    }
}
