/*
 * Exposes DmActorEquipData to Lua: a constructor, the equip_list member as a get/set property, and
 * getGoodsUID_String as a callable method that takes one integer argument from the script and
 * returns whatever the C# method returns.
 */
using System;
using SLua;
using System.Collections.Generic;
using LuaInterface;
public class Lua_DmActorEquipData : LuaObject
{
    public Lua_DmActorEquipData()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            DmActorEquipData o = new DmActorEquipData();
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
    public static int getGoodsUID_String(IntPtr l)
    {
        try
        {
            DmActorEquipData self = (DmActorEquipData)checkSelf(l);
            System.Int32 a1;
            // The integer argument sits in slot 2, after the object; its meaning is decided by the
            // C# method, not here.
            checkType(l, 2, out a1);
            var ret = self.getGoodsUID_String(a1);
            // The C# method's result is pushed as the single return value.
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_equip_list(IntPtr l)
    {
        try
        {
            DmActorEquipData self = (DmActorEquipData)checkSelf(l);
            pushValue(l, self.equip_list);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_equip_list(IntPtr l)
    {
        try
        {
            DmActorEquipData self = (DmActorEquipData)checkSelf(l);
            System.Collections.Generic.List<torvatra.ClientGoodsData> v;
            // equip_list is swapped for the list the script passes, not merged with the old one.
            checkType(l, 2, out v);
            self.equip_list = v;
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
        getTypeTable(l, "DmActorEquipData");
        // Registered without a name or setter, so scripts call it as a method,
        // obj:getGoodsUID_String(n), rather than reading it as a property.
        addMember(l, getGoodsUID_String);
        addMember(l, "equip_list", get_equip_list, set_equip_list, true);
        createTypeMetatable(l, constructor, typeof(DmActorEquipData));
    }
}
