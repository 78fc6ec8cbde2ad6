/*
 * Exposes PlayerEventType to Lua through SLua: reg opens the type's table, attaches four read-only
 * static members whose getters each push a fixed integer, then builds the metatable with
 * constructor so Lua can also create instances. The getters push literals rather than reading the
 * C# type, so these values must be kept in step with PlayerEventType by hand.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_PlayerEventType : SLua.LuaObject {
    public Lua_PlayerEventType() {
    }
    /// <summary>
    /// Called from Lua as the type's constructor; the int returned tells Lua how many results were
    /// pushed, here one new PlayerEventType.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            PlayerEventType o;
            o=new PlayerEventType();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            // luaL_error raises the exception text as a Lua error; the 0 is the result count if
            // control ever comes back here.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_EVENT_CLIENT_TO_CLIENT_PLAYER_START(IntPtr l) {
        try {
            // For example, Lua reading PlayerEventType.EVENT_CLIENT_TO_CLIENT_PLAYER_START gets
            // 100001 from this getter.
            LuaObject.pushValue(l,100001);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_EVENT_CLIENT_TO_CLIENT_PLAYER_READY(IntPtr l) {
        try {
            LuaObject.pushValue(l,100002);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_EVENT_CLIENT_TO_CLIENT_MOVE_START(IntPtr l) {
        try {
            LuaObject.pushValue(l,100003);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_EVENT_CLIENT_TO_CLIENT_MOVE_END(IntPtr l) {
        try {
            LuaObject.pushValue(l,100004);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
        // getTypeTable must come first so the following addMember calls land in this type's table.
        LuaObject.getTypeTable(l,"PlayerEventType");
        // The null setter and false register each member as read-only and static.
        LuaObject.addMember(l,"EVENT_CLIENT_TO_CLIENT_PLAYER_START",get_EVENT_CLIENT_TO_CLIENT_PLAYER_START,null,false);
        LuaObject.addMember(l,"EVENT_CLIENT_TO_CLIENT_PLAYER_READY",get_EVENT_CLIENT_TO_CLIENT_PLAYER_READY,null,false);
        LuaObject.addMember(l,"EVENT_CLIENT_TO_CLIENT_MOVE_START",get_EVENT_CLIENT_TO_CLIENT_MOVE_START,null,false);
        LuaObject.addMember(l,"EVENT_CLIENT_TO_CLIENT_MOVE_END",get_EVENT_CLIENT_TO_CLIENT_MOVE_END,null,false);
        // Comes last because it closes the table opened by getTypeTable and attaches constructor
        // to it.
        LuaObject.createTypeMetatable(l,constructor, typeof(PlayerEventType));
    }
}
