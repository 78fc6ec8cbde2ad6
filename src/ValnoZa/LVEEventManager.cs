/*
 * Handler signatures for events and for timed callbacks, with or without an argument.
 */
namespace ValnoZa
{
    /// <summary>
    /// ValnoZa事件处理函数类型;
    /// </summary>
    public delegate void LVEEventHandler(IEvent evt);
    public delegate void TimeEventHandler();
    public delegate void TimeEventHandlerWithPara(object arg);
}
