/*
 * Exposes the GameEventType constants to Lua as read-only static fields through SLua. reg builds
 * the Lua type table named GameEventType, attaches one getter per constant through AddReadOnly,
 * and closes the table with createTypeMetatable. When a script reads a field, SLua calls the
 * matching get_ method, which hands the const to PushConstant to push onto the Lua stack. The
 * wrappers keep no state, and each callback returns the number of values it left on the stack for
 * Lua.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_GameEventType : LuaObject
{
    /// <summary>
    /// Shared body of every getter. It pushes the int and returns 1, the count of results left for
    /// Lua; any exception becomes a Lua error carrying the exception's full text, and 0 results are
    /// reported.
    /// </summary>
    static int PushConstant(IntPtr l, int value)
    {
        try
        {
            pushValue(l, value);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Lets Lua call GameEventType() to get an instance. The instance has no fields of its own,
    /// because every member is a const that is read through the type table.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            GameEventType created = new GameEventType();
            pushValue(l, (object)created);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Each getter below forwards one constant to PushConstant. For example, reading
    /// GameEventType.TORVATRA_EVENT_CLIENT_TICK in Lua pushes 1000 and returns 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_TORVATRA_EVENT_CLIENT_TICK(IntPtr l)
    {
        return PushConstant(l, GameEventType.TORVATRA_EVENT_CLIENT_TICK);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_TORVATRA_EVENT_DATA_INITIALIZE(IntPtr l)
    {
        return PushConstant(l, GameEventType.TORVATRA_EVENT_DATA_INITIALIZE);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_PLAYER_MOVE_DIRECTION_CHANGE(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_PLAYER_MOVE_DIRECTION_CHANGE);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_PLAYER_JUMP(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_PLAYER_JUMP);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_CAMERA_START(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_CAMERA_START);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_CAMERA_READY(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_CAMERA_READY);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_SCENE_ACTOR_ROOT_READY(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_SCENE_ACTOR_ROOT_READY);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_ENTER_MAINCITY(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_ENTER_MAINCITY);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_LEAVE_MAINCITY(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_LEAVE_MAINCITY);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_MAINCITY_ACTOR_CREATE_COMPLETE(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_MAINCITY_ACTOR_CREATE_COMPLETE);
    }

    /// <summary>
    /// Reading EVENT_CLIENT_CARBON_INCIDENT_CREATE_COMPLETE from Lua pushes 1300, the first value
    /// of the carbon range.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_CARBON_INCIDENT_CREATE_COMPLETE(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_CARBON_INCIDENT_CREATE_COMPLETE);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_CARBON_ACTOR_CREATE_COMPLETE(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_CARBON_ACTOR_CREATE_COMPLETE);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_CARBON_ROUND_START(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_CARBON_ROUND_START);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_CARBON_ROUND_END(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_CARBON_ROUND_END);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_CARBON_GAME_OVER(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_CARBON_GAME_OVER);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_CARBON_ACTOR_DESTROYED(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_CARBON_ACTOR_DESTROYED);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_HL_ACTOR_CREATE_COMPLETE(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_HL_ACTOR_CREATE_COMPLETE);
    }

    /// <summary>
    /// Reading EVENT_CLIENT_EQUIP_ADD from Lua pushes 1501, not 1500.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_EQUIP_ADD(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_EQUIP_ADD);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EVENT_CLIENT_EQUIP_REMOVE(IntPtr l)
    {
        return PushConstant(l, GameEventType.EVENT_CLIENT_EQUIP_REMOVE);
    }

    /// <summary>
    /// Passes a null setter, so Lua can read the field but has no setter to assign it. The false
    /// flag registers the member on the type table, not on instances, which matches the static
    /// consts it reads.
    /// </summary>
    static void AddReadOnly(IntPtr l, string name, LuaCSFunction getter)
    {
        addMember(l, name, getter, (LuaCSFunction)null, false);
    }

    /// <summary>
    /// Must run for a Lua state before scripts use GameEventType. getTypeTable opens the table that
    /// every AddReadOnly call writes into, and createTypeMetatable finishes it, so new members have
    /// to go between those two calls.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "GameEventType");
        // Each name string is the key that Lua scripts use and must match the getter beside it. A
        // mismatched pair gives a field that returns another event's ID.
        AddReadOnly(l, "TORVATRA_EVENT_CLIENT_TICK", new LuaCSFunction(get_TORVATRA_EVENT_CLIENT_TICK));
        AddReadOnly(l, "TORVATRA_EVENT_DATA_INITIALIZE", new LuaCSFunction(get_TORVATRA_EVENT_DATA_INITIALIZE));
        AddReadOnly(l, "EVENT_CLIENT_PLAYER_MOVE_DIRECTION_CHANGE", new LuaCSFunction(get_EVENT_CLIENT_PLAYER_MOVE_DIRECTION_CHANGE));
        AddReadOnly(l, "EVENT_CLIENT_PLAYER_JUMP", new LuaCSFunction(get_EVENT_CLIENT_PLAYER_JUMP));
        AddReadOnly(l, "EVENT_CLIENT_CAMERA_START", new LuaCSFunction(get_EVENT_CLIENT_CAMERA_START));
        AddReadOnly(l, "EVENT_CLIENT_CAMERA_READY", new LuaCSFunction(get_EVENT_CLIENT_CAMERA_READY));
        AddReadOnly(l, "EVENT_CLIENT_SCENE_ACTOR_ROOT_READY", new LuaCSFunction(get_EVENT_CLIENT_SCENE_ACTOR_ROOT_READY));
        AddReadOnly(l, "EVENT_CLIENT_ENTER_MAINCITY", new LuaCSFunction(get_EVENT_CLIENT_ENTER_MAINCITY));
        AddReadOnly(l, "EVENT_CLIENT_LEAVE_MAINCITY", new LuaCSFunction(get_EVENT_CLIENT_LEAVE_MAINCITY));
        AddReadOnly(l, "EVENT_CLIENT_MAINCITY_ACTOR_CREATE_COMPLETE", new LuaCSFunction(get_EVENT_CLIENT_MAINCITY_ACTOR_CREATE_COMPLETE));
        AddReadOnly(l, "EVENT_CLIENT_CARBON_INCIDENT_CREATE_COMPLETE", new LuaCSFunction(get_EVENT_CLIENT_CARBON_INCIDENT_CREATE_COMPLETE));
        AddReadOnly(l, "EVENT_CLIENT_CARBON_ACTOR_CREATE_COMPLETE", new LuaCSFunction(get_EVENT_CLIENT_CARBON_ACTOR_CREATE_COMPLETE));
        AddReadOnly(l, "EVENT_CLIENT_CARBON_ROUND_START", new LuaCSFunction(get_EVENT_CLIENT_CARBON_ROUND_START));
        AddReadOnly(l, "EVENT_CLIENT_CARBON_ROUND_END", new LuaCSFunction(get_EVENT_CLIENT_CARBON_ROUND_END));
        AddReadOnly(l, "EVENT_CLIENT_CARBON_GAME_OVER", new LuaCSFunction(get_EVENT_CLIENT_CARBON_GAME_OVER));
        AddReadOnly(l, "EVENT_CLIENT_CARBON_ACTOR_DESTROYED", new LuaCSFunction(get_EVENT_CLIENT_CARBON_ACTOR_DESTROYED));
        AddReadOnly(l, "EVENT_CLIENT_HL_ACTOR_CREATE_COMPLETE", new LuaCSFunction(get_EVENT_CLIENT_HL_ACTOR_CREATE_COMPLETE));
        AddReadOnly(l, "EVENT_CLIENT_EQUIP_ADD", new LuaCSFunction(get_EVENT_CLIENT_EQUIP_ADD));
        AddReadOnly(l, "EVENT_CLIENT_EQUIP_REMOVE", new LuaCSFunction(get_EVENT_CLIENT_EQUIP_REMOVE));
        // Comes last so the table is complete. It ties the table to the C# type and makes
        // constructor the function Lua runs for GameEventType().
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(GameEventType));
    }
}
