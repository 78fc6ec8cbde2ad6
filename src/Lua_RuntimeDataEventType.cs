/*
 * Exposes RuntimeDataEventType to Lua the same way: three read-only static integer members plus a
 * constructor, all registered by reg between getTypeTable and createTypeMetatable. Each value is
 * pushed as a literal, so it must be kept matching the C# type by hand.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_RuntimeDataEventType : SLua.LuaObject {
    public Lua_RuntimeDataEventType() {
    }
    /// <summary>
    /// Returns 1 to report one pushed result, the new RuntimeDataEventType; on an exception the
    /// text is raised as a Lua error instead.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            RuntimeDataEventType o;
            o=new RuntimeDataEventType();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_EVENT_RDET_ACTOR_UPDATE_SUCC(IntPtr l) {
        try {
            LuaObject.pushValue(l,100);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_EVENT_RDET_ACTOR_UPDATE_FAILED(IntPtr l) {
        try {
            // The failure value is negative, so Lua sees -100 here against 100 for success.
            LuaObject.pushValue(l,-100);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_EVENT_RDET_ACTOR_BASEDATA_UPDATE(IntPtr l) {
        try {
            LuaObject.pushValue(l,101);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
        LuaObject.getTypeTable(l,"RuntimeDataEventType");
        // The null setter and false register each constant as read-only and static.
        LuaObject.addMember(l,"EVENT_RDET_ACTOR_UPDATE_SUCC",get_EVENT_RDET_ACTOR_UPDATE_SUCC,null,false);
        LuaObject.addMember(l,"EVENT_RDET_ACTOR_UPDATE_FAILED",get_EVENT_RDET_ACTOR_UPDATE_FAILED,null,false);
        LuaObject.addMember(l,"EVENT_RDET_ACTOR_BASEDATA_UPDATE",get_EVENT_RDET_ACTOR_BASEDATA_UPDATE,null,false);
        // Comes last: it closes the table opened by getTypeTable and attaches constructor for Lua
        // calls that create instances.
        LuaObject.createTypeMetatable(l,constructor, typeof(RuntimeDataEventType));
    }
}
