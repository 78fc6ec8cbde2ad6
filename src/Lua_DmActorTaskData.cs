/*
 * Exposes DmActorTaskData to Lua with a constructor and one property, task_list, a List of
 * torvatra.ClientTaskInfo that scripts can read or replace through the getter and setter that reg
 * registers.
 */
using System;
using SLua;
using System.Collections.Generic;
using LuaInterface;
public class Lua_DmActorTaskData : LuaObject
{
    public Lua_DmActorTaskData()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            DmActorTaskData o = new DmActorTaskData();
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
    public static int get_task_list(IntPtr l)
    {
        try
        {
            DmActorTaskData self = (DmActorTaskData)checkSelf(l);
            pushValue(l, self.task_list);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_task_list(IntPtr l)
    {
        try
        {
            DmActorTaskData self = (DmActorTaskData)checkSelf(l);
            System.Collections.Generic.List<torvatra.ClientTaskInfo> v;
            checkType(l, 2, out v);
            // The setter replaces the list wholesale; checkType must yield a List<ClientTaskInfo>
            // from slot 2, or the member stays as it was.
            self.task_list = v;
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
        getTypeTable(l, "DmActorTaskData");
        addMember(l, "task_list", get_task_list, set_task_list, true);
        // createTypeMetatable comes last so task_list is already in the type table when the
        // metatable is built.
        createTypeMetatable(l, constructor, typeof(DmActorTaskData));
    }
}
