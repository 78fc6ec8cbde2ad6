/*
 * Exposes DmActorData to Lua through SLua as an object with four members, baseData, homeData,
 * taskData and equipData, each holding another data object rather than a number or string. reg
 * registers a getter and setter pair for each under the same name, plus a constructor that makes a
 * new DmActorData. Getters push the nested object found on the instance in slot 1; setters take an
 * object of the matching type from slot 2 and replace the member. Errors inside any callback
 * become Lua errors with the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_DmActorData : LuaObject
{
    public Lua_DmActorData()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Lua arguments are not read; the new object's members start as DmActorData's
            // constructor leaves them.
            DmActorData o = new DmActorData();
            pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_baseData(IntPtr l)
    {
        try
        {
            DmActorData self = (DmActorData)checkSelf(l);
            // Pushes the nested object, so a script can go on to read its members, e.g.
            // actor.baseData.level, through the DmActorBasicData bindings.
            pushValue(l, self.baseData);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_baseData(IntPtr l)
    {
        try
        {
            DmActorData self = (DmActorData)checkSelf(l);
            DmActorBasicData v;
            // checkType must produce a DmActorBasicData from slot 2; if it fails, the assignment
            // below is never reached and baseData keeps its old value.
            checkType(l, 2, out v);
            // Replaces the whole sub-object rather than copying members into the existing one.
            self.baseData = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_homeData(IntPtr l)
    {
        try
        {
            DmActorData self = (DmActorData)checkSelf(l);
            pushValue(l, self.homeData);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_homeData(IntPtr l)
    {
        try
        {
            DmActorData self = (DmActorData)checkSelf(l);
            DmActorHomeData v;
            // The homeData, taskData and equipData setters follow the same pattern, each with its
            // own type.
            checkType(l, 2, out v);
            self.homeData = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_taskData(IntPtr l)
    {
        try
        {
            DmActorData self = (DmActorData)checkSelf(l);
            pushValue(l, self.taskData);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_taskData(IntPtr l)
    {
        try
        {
            DmActorData self = (DmActorData)checkSelf(l);
            DmActorTaskData v;
            checkType(l, 2, out v);
            self.taskData = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_equipData(IntPtr l)
    {
        try
        {
            DmActorData self = (DmActorData)checkSelf(l);
            pushValue(l, self.equipData);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_equipData(IntPtr l)
    {
        try
        {
            DmActorData self = (DmActorData)checkSelf(l);
            DmActorEquipData v;
            checkType(l, 2, out v);
            self.equipData = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(IntPtr l)
    {
        // The member names here are the ones scripts write after the dot, and each is paired with
        // the get_ and set_ callbacks above.
        getTypeTable(l, "DmActorData");
        addMember(l, "baseData", get_baseData, set_baseData, true);
        addMember(l, "homeData", get_homeData, set_homeData, true);
        addMember(l, "taskData", get_taskData, set_taskData, true);
        addMember(l, "equipData", get_equipData, set_equipData, true);
        createTypeMetatable(l, constructor, typeof(DmActorData));
    }
}
