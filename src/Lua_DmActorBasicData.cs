/*
 * Makes DmActorBasicData usable from Lua through SLua. reg builds a Lua type table in which each
 * of seventeen members gets a getter and a setter callback, then attaches a metatable whose
 * constructor creates a new instance. Every accessor has the same shape: checkSelf takes the
 * target object from stack slot 1. A getter pushes the member and returns 1 result; a setter reads
 * the new value from slot 2 with checkType, assigns it and returns 0. Any exception is caught and
 * raised as a Lua error carrying the exception text, so a script sees a failed access as an
 * ordinary script error.
 */
using System;
using SLua;
using LuaInterface;
/// <summary>
/// Holds no state of its own: every callback is static and receives the Lua state pointer l, so one
/// set of functions serves every object and every Lua state.
/// </summary>
public class Lua_DmActorBasicData : LuaObject
{
    public Lua_DmActorBasicData()
    {
    }

    /// <summary>
    /// MonoPInvokeCallback marks the method so Lua's native code can call back into it, which
    /// ahead-of-time compiled Mono and IL2CPP builds need.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            // Arguments passed from Lua are not read; the parameterless constructor is used
            // whatever the script supplies.
            DmActorBasicData o = new DmActorBasicData();
            // The new object is left on the stack as the single result, which is why 1 is
            // returned.
            pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            // e.ToString() includes the exception type, message and stack trace, so the Lua error
            // names the C# failure and where it happened.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_uid(IntPtr l)
    {
        try
        {
            // Slot 1 is the object being accessed (obj in obj.uid); a value of another type fails
            // here, in checkSelf or in the cast, and lands in the catch.
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            // uid is the one UInt64 member, so it goes through the UInt64 form of pushValue rather
            // than the Int32 form used for most members below.
            pushValue(l, self.uid);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_uid(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            UInt64 v;
            // Slot 2 holds the value on the right of obj.uid = value; checkType converts it to
            // UInt64 or fails.
            checkType(l, 2, out v);
            // The assignment runs only after checkType returns, so a rejected argument leaves uid
            // as it was.
            self.uid = v;
            // A setter leaves nothing for Lua, hence 0 results.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_nickName(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            // nickName is the only string member; every other getter after this one pushes an
            // Int32.
            pushValue(l, self.nickName);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_nickName(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.String v;
            // Uses the string form of checkType; all later setters in this class read an Int32
            // instead.
            checkType(l, 2, out v);
            self.nickName = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_level(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            // Each read takes the value at call time; Lua gets a plain number, so a later change
            // on the C# side is seen only by another read.
            pushValue(l, self.level);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_level(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // No range check is made here: whatever Int32 checkType yields is assigned, so a level
            // of 0 or -1 is written unchanged.
            self.level = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_gender(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.gender);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_gender(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // As with level, gender is assigned without checking it against any set of allowed
            // values.
            self.gender = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_age(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.age);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_age(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // This setter puts no lower or upper bound on age.
            self.age = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_exp(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.exp);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_exp(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.exp = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_gold(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.gold);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_gold(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // gold and ticket are assigned, not added to, so a script must compute the new total
            // itself, e.g. read 100, add 50, then write 150.
            self.gold = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_ticket(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.ticket);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_ticket(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.ticket = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_learning(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.learning);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_learning(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.learning = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_facade(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.facade);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_facade(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.facade = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_vipLevel(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.vipLevel);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_vipLevel(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // Setting vipLevel changes only this one member; nothing in this method checks it
            // against others such as exp.
            self.vipLevel = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_propPoint(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.propPoint);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_propPoint(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // propPoint, energy and the three members after it use the same Int32 setter shape as
            // set_level.
            self.propPoint = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_energy(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.energy);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_energy(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.energy = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_intelligence(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.intelligence);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_intelligence(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.intelligence = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_charm(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.charm);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_charm(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.charm = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_lucky(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.lucky);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_lucky(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // lucky, charm and intelligence are set independently; this class keeps no relation
            // between any two members.
            self.lucky = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_model(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            pushValue(l, self.model);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_model(IntPtr l)
    {
        try
        {
            DmActorBasicData self = (DmActorBasicData)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.model = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Registers the type on a Lua state: getTypeTable opens the table named DmActorBasicData, each
    /// addMember adds one property under the Lua name given, and createTypeMetatable finishes the
    /// table with the constructor and the C# type. The order matters because the members go into
    /// the table opened first and the metatable is built last.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "DmActorBasicData");
        // The string is the name scripts use and matches the C# member; true marks the property as
        // belonging to instances rather than to the type itself.
        addMember(l, "uid", get_uid, set_uid, true);
        addMember(l, "nickName", get_nickName, set_nickName, true);
        addMember(l, "level", get_level, set_level, true);
        addMember(l, "gender", get_gender, set_gender, true);
        addMember(l, "age", get_age, set_age, true);
        addMember(l, "exp", get_exp, set_exp, true);
        addMember(l, "gold", get_gold, set_gold, true);
        addMember(l, "ticket", get_ticket, set_ticket, true);
        addMember(l, "learning", get_learning, set_learning, true);
        addMember(l, "facade", get_facade, set_facade, true);
        addMember(l, "vipLevel", get_vipLevel, set_vipLevel, true);
        addMember(l, "propPoint", get_propPoint, set_propPoint, true);
        addMember(l, "energy", get_energy, set_energy, true);
        addMember(l, "intelligence", get_intelligence, set_intelligence, true);
        addMember(l, "charm", get_charm, set_charm, true);
        addMember(l, "lucky", get_lucky, set_lucky, true);
        // Adding a member means writing a get_/set_ pair above and a matching addMember line here,
        // before createTypeMetatable.
        addMember(l, "model", get_model, set_model, true);
        // Passing constructor here is what ties the constructor callback at the top of this class
        // to the Lua type.
        createTypeMetatable(l, constructor, typeof(DmActorBasicData));
    }
}
