/*
 * Lets Lua scripts use ValnoZa.EventDispatcher. From Lua, scripts can create a dispatcher, add or
 * detach listeners, build BindEvent objects, trigger or queue events, call Update, and read or
 * write the two queue-processing properties. Every instance wrapper follows one pattern: checkSelf
 * takes the dispatcher from stack slot 1, the remaining arguments are read from slot 2 onward, and
 * the C# member is called. Any result is pushed back, and the return value tells Lua how many
 * results there are. reg wires every wrapper into the type table named ValnoZa.EventDispatcher.
 */
using System;
using System.Collections;
using LuaInterface;
using SLua;

public class Lua_ValnoZa_EventDispatcher : LuaObject
{
    /// <summary>
    /// Shared by every catch block below. It raises a Lua error holding the exception's full text
    /// and reports 0 results.
    /// </summary>
    static int ReportError(IntPtr l, Exception error)
    {
        LuaDLL.luaL_error(l, error.ToString());
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher dispatcher = new ValnoZa.EventDispatcher();
            pushValue(l, (object)dispatcher);
            return 1;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// Called from Lua as dispatcher:AddListener(eventType, instance, handler).
    /// LuaDelegation.checkDelegate turns the Lua function in slot 4 into an LVEEventHandler, and
    /// the dispatcher's bool result is pushed as the single return value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddListener(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher self = (ValnoZa.EventDispatcher)checkSelf(l);
            int eventType;
            checkType(l, 2, out eventType);
            object instance;
            checkType<object>(l, 3, out instance);
            ValnoZa.LVEEventHandler handler;
            LuaDelegation.checkDelegate(l, 4, out handler);
            bool added = self.AddListener(eventType, instance, handler);
            pushValue(l, added);
            return 1;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// Uses the same slot layout as AddListener: int event type in slot 2, instance in slot 3,
    /// handler in slot 4. It pushes back the dispatcher's bool result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DetachListener(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher self = (ValnoZa.EventDispatcher)checkSelf(l);
            int eventType;
            checkType(l, 2, out eventType);
            object instance;
            checkType<object>(l, 3, out instance);
            ValnoZa.LVEEventHandler handler;
            LuaDelegation.checkDelegate(l, 4, out handler);
            bool detached = self.DetachListener(eventType, instance, handler);
            pushValue(l, detached);
            return 1;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// Unlike AddListener, slot 2 must convert to an ArrayList rather than a single int. The
    /// BindEvent that the dispatcher returns is pushed to Lua as an object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetBindEvent(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher self = (ValnoZa.EventDispatcher)checkSelf(l);
            ArrayList eventList;
            checkType<ArrayList>(l, 2, out eventList);
            object instance;
            checkType<object>(l, 3, out instance);
            ValnoZa.LVEEventHandler handler;
            LuaDelegation.checkDelegate(l, 4, out handler);
            ValnoZa.BindEvent bound = self.GetBindEvent(eventList, instance, handler);
            pushValue(l, (object)bound);
            return 1;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// TriggerEvent and QueueEvent read the same IEvent from slot 2. They differ only in which
    /// dispatcher method runs, and each pushes that method's bool result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int TriggerEvent(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher self = (ValnoZa.EventDispatcher)checkSelf(l);
            ValnoZa.IEvent gameEvent;
            checkType<ValnoZa.IEvent>(l, 2, out gameEvent);
            bool triggered = self.TriggerEvent(gameEvent);
            pushValue(l, triggered);
            return 1;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int QueueEvent(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher self = (ValnoZa.EventDispatcher)checkSelf(l);
            ValnoZa.IEvent gameEvent;
            checkType<ValnoZa.IEvent>(l, 2, out gameEvent);
            bool queued = self.QueueEvent(gameEvent);
            pushValue(l, queued);
            return 1;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// Update has no result to push, so it returns 0 and the Lua call yields nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Update(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher self = (ValnoZa.EventDispatcher)checkSelf(l);
            self.Update();
            return 0;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// Property getters need only self in slot 1 and push the current value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_LimitQueueProcesing(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher self = (ValnoZa.EventDispatcher)checkSelf(l);
            pushValue(l, self.LimitQueueProcesing);
            return 1;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// Setters read the new value from slot 2, because slot 1 holds the dispatcher. Any exception
    /// thrown while reading or assigning the value is reported through ReportError.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_LimitQueueProcesing(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher self = (ValnoZa.EventDispatcher)checkSelf(l);
            bool limit;
            checkType(l, 2, out limit);
            self.LimitQueueProcesing = limit;
            return 0;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_QueueProcessTime(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher self = (ValnoZa.EventDispatcher)checkSelf(l);
            pushValue(l, self.QueueProcessTime);
            return 1;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// Same setter pattern, applied to the float QueueProcessTime.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_QueueProcessTime(IntPtr l)
    {
        try
        {
            ValnoZa.EventDispatcher self = (ValnoZa.EventDispatcher)checkSelf(l);
            float processTime;
            checkType(l, 2, out processTime);
            self.QueueProcessTime = processTime;
            return 0;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// Methods are registered by delegate, so Lua sees them under their C# method names. Both
    /// properties get a getter and a setter, and the true flag makes them instance members.
    /// createTypeMetatable closes the table, so it must stay after every addMember call.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "ValnoZa.EventDispatcher");
        addMember(l, new LuaCSFunction(AddListener));
        addMember(l, new LuaCSFunction(DetachListener));
        addMember(l, new LuaCSFunction(GetBindEvent));
        addMember(l, new LuaCSFunction(TriggerEvent));
        addMember(l, new LuaCSFunction(QueueEvent));
        addMember(l, new LuaCSFunction(Update));
        addMember(l, "LimitQueueProcesing", new LuaCSFunction(get_LimitQueueProcesing), new LuaCSFunction(set_LimitQueueProcesing), true);
        addMember(l, "QueueProcessTime", new LuaCSFunction(get_QueueProcessTime), new LuaCSFunction(set_QueueProcessTime), true);
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(ValnoZa.EventDispatcher));
    }
}
