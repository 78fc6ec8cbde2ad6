/*
 * Exposes ActorEventType to Lua: a constructor that creates a new instance and two read-only
 * static getters for its weapon hit-ground codes, all wired into the Lua type table by reg. Every
 * callback pushes its results onto the Lua stack, returns how many it pushed, and turns any
 * exception into a Lua error carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// SLua binding for ActorEventType, registered in Lua as "ActorEventType".
/// Methods take the object at stack index 1 (Lua colon syntax) and their arguments after it.
/// </summary>
public class Lua_ActorEventType : LuaObject
{
	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua call this static method under
	/// ahead-of-time compilation; returning 1 tells Lua that one value was left on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			ActorEventType o = new ActorEventType();
			pushValue(l, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_EVENT_CLIENT_TO_CLIENT_ACTOR_WEAPON_HITGROUND(IntPtr l)
	{
		try
		{
			pushValue(l, ActorEventType.EVENT_CLIENT_TO_CLIENT_ACTOR_WEAPON_HITGROUND);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_EVENT_CLIENT_TO_CLIENT_ACTOR_WEAPON_HITGROUND_FINISHED(IntPtr l)
	{
		try
		{
			pushValue(l, ActorEventType.EVENT_CLIENT_TO_CLIENT_ACTOR_WEAPON_HITGROUND_FINISHED);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Each getter is registered with a null setter, so it is read-only from Lua, and with
	/// isInstance false, so it is read on the type table itself rather than on an instance.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "ActorEventType");
		addMember(l, "EVENT_CLIENT_TO_CLIENT_ACTOR_WEAPON_HITGROUND", get_EVENT_CLIENT_TO_CLIENT_ACTOR_WEAPON_HITGROUND, null, false);
		addMember(l, "EVENT_CLIENT_TO_CLIENT_ACTOR_WEAPON_HITGROUND_FINISHED", get_EVENT_CLIENT_TO_CLIENT_ACTOR_WEAPON_HITGROUND_FINISHED, null, false);
		createTypeMetatable(l, constructor, typeof(ActorEventType));
	}
}
