/*
 * Checks that a listener added to EventMgr.Instance under one key gets an event passed to
 * TriggerEvent at once, gets a queued event only when Update runs, and gets nothing after
 * DetachListener, when TriggerEvent returns false.
 */
using System.Collections.Generic;
using ValnoZa;
using Xunit;

public class EventMgrTests
{
    [Fact]
    public void ListenerGetsTriggeredAndQueuedEventsUntilDetached()
    {
        EventMgr mgr = EventMgr.Instance;
        const int key = 900001;
        object listener = new object();
        List<int> got = new List<int>();
        // The handler appends each event's int, so the list shows both which events arrived and in
        // what order.
        LVEEventHandler handler = delegate(IEvent evt) { got.Add(evt.GetInt()); };
        Assert.True(mgr.AddListener(key, listener, handler));

        GameEvent now = new GameEvent(key, this);
        now.intData = 1;
        Assert.True(mgr.TriggerEvent(now));
        Assert.Equal(new[] { 1 }, got);

        GameEvent later = new GameEvent(key, this);
        later.intData = 2;
        Assert.True(mgr.QueueEvent(later));
        Assert.Equal(new[] { 1 }, got);
        mgr.Update();
        Assert.Equal(new[] { 1, 2 }, got);

        mgr.DetachListener(key, listener, handler);
        GameEvent after = new GameEvent(key, this);
        after.intData = 3;
        Assert.False(mgr.TriggerEvent(after));
        Assert.Equal(new[] { 1, 2 }, got);
    }
}
