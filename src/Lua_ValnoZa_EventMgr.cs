/*
 * Exposes the ValnoZa.EventMgr singleton to Lua. No constructor is registered, so scripts reach
 * the manager through the static Instance field. The _s wrappers and the FIRE_WHOLE_EVENT
 * accessors use no self, while OnApplicationQuit takes the manager from slot 1 through checkSelf.
 * Passing EventDispatcher as the parent in createTypeMetatable lets the dispatcher's Lua members
 * apply to the manager instance.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ValnoZa_EventMgr : LuaObject
{
    static int ReportError(IntPtr l, Exception error)
    {
        LuaDLL.luaL_error(l, error.ToString());
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnApplicationQuit(IntPtr l)
    {
        try
        {
            ValnoZa.EventMgr self = (ValnoZa.EventMgr)checkSelf(l);
            self.OnApplicationQuit();
            return 0;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// Takes no self, so its three ints come from slots 1 to 3. They are passed straight to
    /// EventMgr.luaDispatchEvent, which queues the event rather than firing it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int luaDispatchEvent_s(IntPtr l)
    {
        try
        {
            int eventType;
            checkType(l, 1, out eventType);
            int handlerId;
            checkType(l, 2, out handlerId);
            int luaState;
            checkType(l, 3, out luaState);
            ValnoZa.EventMgr.luaDispatchEvent(eventType, handlerId, luaState);
            return 0;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int luaSetFireWholeEvent_s(IntPtr l)
    {
        try
        {
            bool active;
            checkType(l, 1, out active);
            ValnoZa.EventMgr.luaSetFireWholeEvent(active);
            return 0;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_FIRE_WHOLE_EVENT(IntPtr l)
    {
        try
        {
            pushValue(l, ValnoZa.EventMgr.FIRE_WHOLE_EVENT);
            return 1;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    /// <summary>
    /// Assigning the field from Lua sets it directly, skipping the change check and log done by
    /// luaSetFireWholeEvent. The new value is read from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_FIRE_WHOLE_EVENT(IntPtr l)
    {
        try
        {
            bool fireWhole;
            checkType(l, 2, out fireWhole);
            ValnoZa.EventMgr.FIRE_WHOLE_EVENT = fireWhole;
            return 0;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Instance(IntPtr l)
    {
        try
        {
            pushValue(l, (object)ValnoZa.EventMgr.Instance);
            return 1;
        }
        catch (Exception e)
        {
            return ReportError(l, e);
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "ValnoZa.EventMgr");
        addMember(l, new LuaCSFunction(OnApplicationQuit));
        addMember(l, new LuaCSFunction(luaDispatchEvent_s));
        addMember(l, new LuaCSFunction(luaSetFireWholeEvent_s));
        addMember(l, "FIRE_WHOLE_EVENT", new LuaCSFunction(get_FIRE_WHOLE_EVENT), new LuaCSFunction(set_FIRE_WHOLE_EVENT), false);
        // Read-only, with no setter, because the singleton is created only by EventMgr's own
        // Instance getter.
        addMember(l, "Instance", new LuaCSFunction(get_Instance), (LuaCSFunction)null, false);
        // The null constructor matches EventMgr's private constructor. The EventDispatcher parent
        // type is given so that inherited members resolve.
        createTypeMetatable(l, (LuaCSFunction)null, typeof(ValnoZa.EventMgr), typeof(ValnoZa.EventDispatcher));
    }
}
