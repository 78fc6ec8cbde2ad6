/*
 * Named delegate signatures shared by other code as callback types, such as the predicate in
 * Extensions.Match and the entries of LazyExcQueue.
 */
using UnityEngine;





public class DelegateDeclare
{

    public delegate bool BoolFnVoid();

    public delegate object ObjectFnVoid();

    public delegate void VoidFnVoid();

    /// <summary>
    /// challenge: 当用户点击头像的时候告知Challenge页面
    /// </summary>
    public delegate void VoidFnInt(int vo);

    public delegate void VoidFnObject(object vo);

    public delegate TResult TRFnTI<TResult, TIn>(TIn vo);

    public delegate bool BoolFnT<T>(T vo);

    public delegate void VoidFnT<T>(T vo);
}
